using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static point* avm(std.vector<point>* self, std._Vector_const_iterator<point> _First, std._Vector_const_iterator<point> _Last, point* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		// The element handler is taken 12 bytes into the container, and every forwarding helper in
		// this file assumes that offset. The tag picks the element-by-element overload.
		return bfk(_First, _Last, _Ptr, (std.allocator<point>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static std.vector<point>* avn(std.vector<point>* _Arg)
	{
		return _Arg;
	}

	internal unsafe static point* avp(std.vector<point>* self, point* _First, point* _Last, point* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfl(_First, _Last, _Ptr, (std.allocator<point>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static point* avq(point* _Val)
	{
		return _Val;
	}

	internal unsafe static cluster* avu(std.vector<cluster>* self, std._Vector_const_iterator<cluster> _First, std._Vector_const_iterator<cluster> _Last, cluster* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfo(_First, _Last, _Ptr, (std.allocator<cluster>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static cluster* avv(cluster* _First, cluster* _Last, cluster* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		// Forwards to the tag overload, which copies cluster records from _First up to _Last into
		// _Dest.
		return avv(_First, _Last, _Dest, _Ok);
	}

	internal unsafe static cluster* avw(std.vector<cluster>* self, cluster* _First, cluster* _Last, cluster* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfp(_First, _Last, _Ptr, (std.allocator<cluster>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static cluster* avx(cluster* _Val)
	{
		return _Val;
	}

	internal unsafe static clustermass* awa(std.vector<clustermass>* self, std._Vector_const_iterator<clustermass> _First, std._Vector_const_iterator<clustermass> _Last, clustermass* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfr(_First, _Last, _Ptr, (std.allocator<clustermass>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static clustermass* awb(clustermass* _First, clustermass* _Last, clustermass* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return MoveClusterMassRange(_First, _Last, _Dest, _Ok);
	}

	internal unsafe static clustermass* awc(std.vector<clustermass>* self, clustermass* _First, clustermass* _Last, clustermass* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfs(_First, _Last, _Ptr, (std.allocator<clustermass>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static clustermass* awd(clustermass* _Val)
	{
		return _Val;
	}

	internal unsafe static void awe(std.allocator<clustermass>* _Alval, clustermass* _Pdest, clustermass* _Src)
	{
		bbq(_Alval, _Pdest, _Src);
	}

	internal unsafe static void awf(std.allocator<clustermass>* _Alval, clustermass* _Pdest, clustermass* _Src)
	{
		// Unlike awe, which goes through bbq with the handler, this copy calls bed directly.
		bed(_Pdest, _Src);
	}

	internal unsafe static clustermass* awg(clustermass* _First, clustermass* _Last, clustermass* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return CopyClusterMassRange(_First, _Last, _Dest, _Ok);
	}

	internal unsafe static simplesimplepair* awh(std.vector<simplesimplepair>* self, std._Vector_const_iterator<simplesimplepair> _First, std._Vector_const_iterator<simplesimplepair> _Last, simplesimplepair* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfv(_First, _Last, _Ptr, (std.allocator<simplesimplepair>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static simplesimplepair* awi(simplesimplepair* _Val)
	{
		return _Val;
	}

	internal unsafe static void awj(std.allocator<simplesimplepair>* _Alval, simplesimplepair* _Pdest, simplesimplepair* _Src)
	{
		// The flag is set only after the copy returns. If abo throws, the finally block runs with
		// the flag still false and the destination is released. A null _Pdest skips the copy but
		// still counts as constructed.
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				abo(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void awk(std.allocator<simplesimplepair>* _Alval, simplesimplepair* _Pdest, simplesimplepair* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				abo(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static simplesimplepair* awl(simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return MoveSimplePairRange(_First, _Last, _Dest, _Ok);
	}

	internal unsafe static std.basic_string<sbyte>* awm(std.basic_string<sbyte>* _Val)
	{
		return _Val;
	}

	internal unsafe static void awn(std.allocator<std.basic_string<sbyte>>* _Alval, std.basic_string<sbyte>* _Pdest, std.basic_string<sbyte>* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)((byte*)_Pdest + 20) = 15;
				*(int*)((byte*)_Pdest + 16) = 0;
				*(byte*)_Pdest = 0;
				// Copies the whole source, from position 0 with a count of uint.MaxValue, so the
				// entire length of _Src is taken.
				xa(_Pdest, _Src, 0u, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void awo(std.allocator<std.basic_string<sbyte>>* _Alval, std.basic_string<sbyte>* _Pdest, std.basic_string<sbyte>* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)((byte*)_Pdest + 20) = 15;
				*(int*)((byte*)_Pdest + 16) = 0;
				*(byte*)_Pdest = 0;
				xa(_Pdest, _Src, 0u, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static int* awp(std.vector<int>* self, std._Vector_const_iterator<int> _First, std._Vector_const_iterator<int> _Last, int* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfy(_First, _Last, _Ptr, (std.allocator<int>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static int* awq(int* _Val)
	{
		return _Val;
	}

	internal unsafe static int* awr(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aws(std.allocator<int>* _Alval, int* _Pdest, int* _Src)
	{
		// Plain int copy inside the shared construct pattern. Nothing here can throw, so the
		// cleanup branch is not reached in practice.
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static int* awt(int* _Val)
	{
		return _Val;
	}

	internal unsafe static void awu(std.allocator<int>* _Alval, int* _Pdest, int* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void awv(std.allocator<int>* _Alval, int* _Pdest, int* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	/// <summary>
	/// Destroying an int does nothing.
	/// </summary>
	internal unsafe static void aww(std.allocator<int>* _Alval, int* _Pdest)
	{
	}

	internal unsafe static int* awx(int* _First, int* _Last, int* _Dest)
	{
		// The byte span is rounded down to whole 4-byte ints. For example, a 10-byte span gives 10
		// >> 2 = 2 ints, so 8 bytes are moved. memmove is used so the source and destination may
		// overlap.
		uint num = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, num);
		// Returns one past the last int written, which is where the next copy would continue.
		return (int*)((byte*)_Dest + num);
	}

	internal unsafe static float* awy(float* _Val)
	{
		return _Val;
	}

	internal unsafe static void awz(std.allocator<float>* _Alval, float* _Pdest, float* _Src)
	{
		// Float copy inside the same construct pattern as aws.
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void axa(std.allocator<float>* _Alval, float* _Pdest, float* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static datapoint* axb(datapoint* _Val)
	{
		return _Val;
	}

	internal unsafe static framedata* axe(framedata* _Val)
	{
		return _Val;
	}

	internal unsafe static void axf(std.allocator<framedata>* _Alval, framedata* _Pdest, framedata* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// framedata is copied through the std.vector<clustermass> view, so the record must begin with that
				// layout.
				acx((std.vector<clustermass>*)_Pdest, (std.vector<clustermass>*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void axg(std.allocator<framedata>* _Alval, framedata* _Pdest, framedata* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				acx((std.vector<clustermass>*)_Pdest, (std.vector<clustermass>*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static LCR* axh(LCR* _Val)
	{
		return _Val;
	}

	internal unsafe static void axi(std.allocator<LCR>* _Alval, LCR* _Pdest, LCR* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// LCR records are copy-built by zw. If zw fails, the finally block releases the
				// destination.
				zw(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void axj(std.allocator<LCR>* _Alval, LCR* _Pdest, LCR* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				zw(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static LCR* axk(LCR* _First, LCR* _Last, LCR* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return MoveLcrRange(_First, _Last, _Dest, _Ok);
	}

	internal unsafe static deathsimple* axm(std.vector<deathsimple>* self, std._Vector_const_iterator<deathsimple> _First, std._Vector_const_iterator<deathsimple> _Last, deathsimple* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bgb(_First, _Last, _Ptr, (std.allocator<deathsimple>*)((byte*)self + 12), _Ok);
	}

	internal unsafe static deathsimple* axn(deathsimple* _Val)
	{
		return _Val;
	}

	internal unsafe static void axo(std.allocator<deathsimple>* _Alval, deathsimple* _Pdest, deathsimple* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				abr(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void axp(std.allocator<deathsimple>* _Alval, deathsimple* _Pdest, deathsimple* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				abr(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static collision* axq(collision* _Val)
	{
		return _Val;
	}

	internal unsafe static void axr(std.allocator<collision>* _Alval, collision* _Pdest, collision* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// collision is copied through the std.vector<simplesimplepair> view with adh. separation uses the same
				// routine, so both records must share that layout at their start.
				adh((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void axs(std.allocator<collision>* _Alval, collision* _Pdest, collision* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				adh((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static separation* axt(separation* _Val)
	{
		return _Val;
	}

	internal unsafe static void axu(std.allocator<separation>* _Alval, separation* _Pdest, separation* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// Same std.vector<simplesimplepair> copy as for collision.
				adh((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static void axv(std.allocator<separation>* _Alval, separation* _Pdest, separation* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				adh((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Pdest, _Pdest);
			}
		}
	}

	internal unsafe static deathsimpleLCRpair* axw(deathsimpleLCRpair* _Val)
	{
		return _Val;
	}

	internal unsafe static void axy(std.allocator<deathsimpleLCRpair>* _Alval, deathsimpleLCRpair* _Pdest, deathsimpleLCRpair* _Src)
	{
		// deathsimpleLCRpair is copy-built by bep alone, without the null check or cleanup used by
		// the other element copies.
		bep(_Pdest, _Src);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool axz(std.allocator<point>* _Left, std.allocator<point>* _Right)
	{
		// Always false, whatever the two handlers are.
		return false;
	}

	internal unsafe static point* aya(point* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// point needs no per-element teardown, so this is empty.
	/// </summary>
	internal unsafe static void ayb(point* _First, point* _Last, std.allocator<point>* _Al)
	{
	}

	internal unsafe static cluster* ayc(cluster* _First, cluster* _Last, cluster* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return avv(_First, _Last, _Dest, _Ok);
	}

	internal unsafe static void ayd(cluster* _First, cluster* _Last, std.allocator<cluster>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		DestroyClusters(_First, _Last, _Al, _Ok);
	}

	internal unsafe static void aye(clustermass* _First, clustermass* _Last, std.allocator<clustermass>* _Al)
	{
		clustermass* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// Destroys each clustermass in turn. Records are 28 bytes apart, and _Last must
				// sit on that stride. An empty range does nothing.
				abk(ptr);
				ptr = (clustermass*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// ints need no teardown.
	/// </summary>
	internal unsafe static void ayg(int* _First, int* _Last, std.allocator<int>* _Al)
	{
	}

	internal unsafe static float* ayh(float* _First, float* _Last, float* _Dest)
	{
		// Same whole-element byte count as in awx, but for 4-byte floats. A 12-byte span moves 3
		// floats.
		uint num = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, num);
		return (float*)((byte*)_Dest + num);
	}

	internal unsafe static framedata* ayj(framedata* _First, framedata* _Last, framedata* _Dest)
	{
		framedata* ptr = _First;
		framedata* ptr2 = _Dest;
		if (ptr != _Last)
		{
			do
			{
				// Builds each destination framedata from its source with acz, both read as std.vector<clustermass>,
				// stepping 16 bytes per record. The return value marks the end of the written
				// range. An empty range returns _Dest unchanged.
				acz((std.vector<clustermass>*)ptr2, (std.vector<clustermass>*)ptr);
				ptr = (framedata*)((byte*)ptr + 16);
				ptr2 = (framedata*)((byte*)ptr2 + 16);
			}
			while (ptr != _Last);
		}
		return ptr2;
	}

	internal unsafe static void ayk(LCR* _First, LCR* _Last, std.allocator<LCR>* _Al)
	{
		LCR* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// LCR records are 120 bytes each, and zx tears each one down in order.
				zx(ptr);
				ptr = (LCR*)((byte*)ptr + 120);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static point* ayl(point* _Val)
	{
		return _Val;
	}

	internal unsafe static point* ayn(std.vector<point>* self, point* _First, point* _Last, point* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		// The extra 0 argument and the tag choose the overload of bgl that takes the container's
		// handler at offset 12.
		return bgl(_First, _Last, _Ptr, (std.allocator<point>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static cluster* ayp(std.vector<cluster>* self, cluster* _First, cluster* _Last, cluster* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bgn(_First, _Last, _Ptr, (std.allocator<cluster>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static clustermass* ayr(std.vector<clustermass>* self, clustermass* _First, clustermass* _Last, clustermass* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bgp(_First, _Last, _Ptr, (std.allocator<clustermass>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static simplesimplepair* ayt(std.vector<simplesimplepair>* self, simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bgr(_First, _Last, _Ptr, (std.allocator<simplesimplepair>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static std.basic_string<sbyte>* ayv(std.vector<std.basic_string<sbyte>>* self, std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.basic_string<sbyte>* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bgt(_First, _Last, _Ptr, (std.allocator<std.basic_string<sbyte>>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void ayw(std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.allocator<std.basic_string<sbyte>>* _Al)
	{
		std.basic_string<sbyte>* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// A capacity at offset 20 of 16 or more means the text lives in a separate buffer,
				// whose pointer is at offset 0. That buffer is released here; smaller strings hold
				// their text inline and need no release.
				if (16u <= *(uint*)((byte*)ptr + 20))
				{
					delete((void*)*(int*)ptr);
				}
				*(int*)((byte*)ptr + 20) = 15;
				*(int*)((byte*)ptr + 16) = 0;
				*(byte*)ptr = 0;
				// Each string record is 28 bytes. _Last must be reached exactly by this stride, or
				// the loop runs past it.
				ptr = (std.basic_string<sbyte>*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static int* ayx(std.vector<int>* self, int* _First, int* _Last, int* _Ptr)
	{
		// Moves ints into _Ptr and returns the end of the copied block. memmove returns its
		// destination, so adding num gives that end.
		uint num = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (int*)((byte*)memmove(_Ptr, _First, num) + num);
	}

	internal unsafe static float* ayz(std.vector<float>* self, float* _First, float* _Last, float* _Ptr)
	{
		uint num = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Ptr, _First, num) + num);
	}

	internal unsafe static void aza(float* _First, float* _Last, std.allocator<float>* _Al)
	{
	}

	internal unsafe static datapoint* azb(std.vector<datapoint>* self, datapoint* _First, datapoint* _Last, datapoint* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bha(_First, _Last, _Ptr, (std.allocator<datapoint>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void azc(datapoint* _First, datapoint* _Last, std.allocator<datapoint>* _Al)
	{
	}

	internal unsafe static framedata* azd(std.vector<framedata>* self, framedata* _First, framedata* _Last, framedata* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bhd(_First, _Last, _Ptr, (std.allocator<framedata>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void aze(framedata* _First, framedata* _Last, std.allocator<framedata>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		DestroyFrameData(_First, _Last, _Al, _Ok);
	}

	internal unsafe static LCR* azf(std.vector<LCR>* self, LCR* _First, LCR* _Last, LCR* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bhg(_First, _Last, _Ptr, (std.allocator<LCR>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static deathsimple* azg(std.vector<deathsimple>* self, deathsimple* _First, deathsimple* _Last, deathsimple* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bhi(_First, _Last, _Ptr, (std.allocator<deathsimple>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void azh(deathsimple* _First, deathsimple* _Last, std.allocator<deathsimple>* _Al)
	{
		deathsimple* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// deathsimple records are 32 bytes apart but are torn down with the clustermass
				// routine. This relies on their leading fields matching clustermass.
				abk((clustermass*)ptr);
				ptr = (deathsimple*)((byte*)ptr + 32);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static collision* azj(std.vector<collision>* self, collision* _First, collision* _Last, collision* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bhl(_First, _Last, _Ptr, (std.allocator<collision>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void azk(collision* _First, collision* _Last, std.allocator<collision>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		azk(_First, _Last, _Al, _Ok);
	}

	internal unsafe static separation* azl(std.vector<separation>* self, separation* _First, separation* _Last, separation* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bho(_First, _Last, _Ptr, (std.allocator<separation>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void azm(separation* _First, separation* _Last, std.allocator<separation>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		azm(_First, _Last, _Al, _Ok);
	}

	internal unsafe static deathsimpleLCRpair* azn(std.vector<deathsimpleLCRpair>* self, deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, deathsimpleLCRpair* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bhr(_First, _Last, _Ptr, (std.allocator<deathsimpleLCRpair>*)((byte*)self + 12), 0, _Ok);
	}

	internal unsafe static void azo(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, std.allocator<deathsimpleLCRpair>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		azo(_First, _Last, _Al, _Ok);
	}

	internal unsafe static void azz(std.allocator<clustermass>* self, clustermass* _Ptr, clustermass* _Val)
	{
		bed(_Ptr, _Val);
	}

	internal unsafe static void baa(std.allocator<simplesimplepair>* self, simplesimplepair* _Ptr, simplesimplepair* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				abo(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bab(std.allocator<std.basic_string<sbyte>>* self, std.basic_string<sbyte>* _Ptr, std.basic_string<sbyte>* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((byte*)_Ptr + 20) = 15;
				*(int*)((byte*)_Ptr + 16) = 0;
				*(byte*)_Ptr = 0;
				xa(_Ptr, _Val, 0u, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bac(std.allocator<int>* self, int* _Ptr, int* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void btx(std.allocator<int>* self, int* _Ptr, int* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bad(std.allocator<int>* self, int* _Ptr)
	{
	}

	internal unsafe static void bae(std.allocator<float>* self, float* _Ptr, float* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bag(std.allocator<framedata>* self, framedata* _Ptr, framedata* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				acx((std.vector<clustermass>*)_Ptr, (std.vector<clustermass>*)_Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bah(std.allocator<LCR>* self, LCR* _Ptr, LCR* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				zw(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static int bai(std._Vector_iterator<int>* self, std._Vector_const_iterator<int>* _Right)
	{
		// Distance between two int positions, counted in elements. Addresses 0x1010 and 0x1000
		// give 16 >> 2 = 4.
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static int baj(std._Vector_iterator<float>* self, std._Vector_const_iterator<float>* _Right)
	{
		// Same element distance as bai: the byte difference of the first fields, shifted right by
		// 2.
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static void bak(std.allocator<deathsimple>* self, deathsimple* _Ptr, deathsimple* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				abr(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bal(std.allocator<collision>* self, collision* _Ptr, collision* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				adh((std.vector<simplesimplepair>*)_Ptr, (std.vector<simplesimplepair>*)_Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void bam(std.allocator<separation>* self, separation* _Ptr, separation* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				adh((std.vector<simplesimplepair>*)_Ptr, (std.vector<simplesimplepair>*)_Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ban(std.allocator<deathsimpleLCRpair>* self, deathsimpleLCRpair* _Ptr, deathsimpleLCRpair* _Val)
	{
		bep(_Ptr, _Val);
	}

	internal unsafe static int bao(std._Vector_const_iterator<int>* self, std._Vector_const_iterator<int>* _Right)
	{
		// Element distance between two positions of the same kind, in 4-byte steps.
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static int bap(std._Vector_const_iterator<float>* self, std._Vector_const_iterator<float>* _Right)
	{
		// Element distance in 4-byte steps, as in bao.
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static int* baq(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cb* bar(std.cb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.basic_string<sbyte>* bas(std.basic_string<sbyte>* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LCR* bay(LCR* _Arg)
	{
		return _Arg;
	}

	internal unsafe static point* bba(std._Vector_const_iterator<point> _First, std._Vector_const_iterator<point> _Last, point* _Dest, std.allocator<point>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfk(_First, _Last, _Dest, _Al, _Ok);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag bbb(point* first, point* second)
	{
		// The tag carries no data. Only its type steers which overload is chosen.
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static point* bbc(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfl(_First, _Last, _Dest, _Al, _Ok);
	}

	internal unsafe static point* bbd(point* _Arg)
	{
		return _Arg;
	}

	internal unsafe static point* bbf(point* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cluster* bbg(std._Vector_const_iterator<cluster> _First, std._Vector_const_iterator<cluster> _Last, cluster* _Dest, std.allocator<cluster>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfo(_First, _Last, _Dest, _Al, _Ok);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag bbh(cluster* first, cluster* second)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static cluster* bbi(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfp(_First, _Last, _Dest, _Al, _Ok);
	}

	internal unsafe static cluster* bbj(cluster* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cluster* bbl(cluster* _Arg)
	{
		return _Arg;
	}

	internal unsafe static clustermass* bbm(std._Vector_const_iterator<clustermass> _First, std._Vector_const_iterator<clustermass> _Last, clustermass* _Dest, std.allocator<clustermass>* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Ok = default(std._Nonscalar_ptr_iterator_tag);
		return bfr(_First, _Last, _Dest, _Al, _Ok);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag bbn(clustermass* first, clustermass* second)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void abo(simplesimplepair* self, simplesimplepair* _Right)
	{
		awl(_Right, _Right + 1, self);
	}

	internal unsafe static void bed(clustermass* self, clustermass* _Right)
	{
		awg(_Right, _Right + 1, self);
	}

	internal unsafe static void abr(deathsimple* self, deathsimple* _Right)
	{
		bed((clustermass*)self, (clustermass*)_Right);
		*(int*)((byte*)self + 28) = *(int*)((byte*)_Right + 28);
	}

	internal unsafe static void zw(LCR* self, LCR* _Right)
	{
		*self = *_Right;
		acx((std.vector<clustermass>*)self, (std.vector<clustermass>*)_Right);
		acs((std.vector<cluster>*)((byte*)self + 20), (std.vector<cluster>*)((byte*)_Right + 20));
	}

	internal unsafe static void bep(deathsimpleLCRpair* self, deathsimpleLCRpair* _Right)
	{
		abr((deathsimple*)self, (deathsimple*)_Right);
		zw((LCR*)((byte*)self + 32), (LCR*)((byte*)_Right + 32));
	}

	internal unsafe static void bbq(std.allocator<clustermass>* _Alval, clustermass* _Pdest, clustermass* _Src)
	{
		azz(_Alval, _Pdest, _Src);
	}

	internal unsafe static void acs(std.vector<cluster>* self, std.vector<cluster>* _Right)
	{
		uint size = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right);
		cluster* buffer = (size == 0u) ? null : (cluster*)@new(size);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)ayp(self, (cluster*)*(int*)_Right, (cluster*)*(int*)((byte*)_Right + 4), buffer);
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
	}

	internal unsafe static void acx(std.vector<clustermass>* self, std.vector<clustermass>* _Right)
	{
		uint size = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right);
		clustermass* buffer = (size == 0u) ? null : (clustermass*)@new(size);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)ayr(self, (clustermass*)*(int*)_Right, (clustermass*)*(int*)((byte*)_Right + 4), buffer);
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
	}

	internal unsafe static void adh(std.vector<simplesimplepair>* self, std.vector<simplesimplepair>* _Right)
	{
		uint size = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right);
		simplesimplepair* buffer = (size == 0u) ? null : (simplesimplepair*)@new(size);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)ayt(self, (simplesimplepair*)*(int*)_Right, (simplesimplepair*)*(int*)((byte*)_Right + 4), buffer);
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
	}

	internal unsafe static void acz(std.vector<clustermass>* self, std.vector<clustermass>* _Right)
	{
		*self = *_Right;
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
	}

	internal unsafe static void xa(std.basic_string<sbyte>* self, std.basic_string<sbyte>* _Right, uint _Roff, uint _Count)
	{
		uint num = *(uint*)((byte*)_Right + 16) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		byte* source = (16u <= *(uint*)((byte*)_Right + 20)) ? (byte*)*(int*)_Right : (byte*)_Right;
		byte* target = (byte*)self;
		if (16u <= num)
		{
			target = (byte*)@new(num + 1);
			*(int*)self = (int)target;
			*(uint*)((byte*)self + 20) = num;
		}
		memmove(target, source + _Roff, num);
		target[num] = 0;
		*(uint*)((byte*)self + 16) = num;
	}

	internal unsafe static cluster* avv(cluster* _First, cluster* _Last, cluster* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
			std.vector<point>* members = (std.vector<point>*)((byte*)_Dest + 12);
			uint size = (uint)(*(int*)((byte*)_First + 16) - *(int*)((byte*)_First + 12));
			point* buffer = (size == 0u) ? null : (point*)@new(size);
			*(int*)members = (int)buffer;
			*(int*)((byte*)members + 4) = (int)ayn(members, (point*)*(int*)((byte*)_First + 12), (point*)*(int*)((byte*)_First + 16), buffer);
			*(int*)((byte*)members + 8) = *(int*)((byte*)members + 4);
		}
		return _Dest;
	}

	internal unsafe static void abk(clustermass* self)
	{
		byte* clusters = (byte*)self + 4;
		if (*(int*)clusters != 0)
		{
			ayd((cluster*)*(int*)clusters, (cluster*)*(int*)(clusters + 4), (std.allocator<cluster>*)(clusters + 12));
			delete((void*)*(int*)clusters);
		}
		*(int*)clusters = 0;
		*(int*)(clusters + 4) = 0;
		*(int*)(clusters + 8) = 0;
	}

	internal unsafe static void zx(LCR* self)
	{
		aze((framedata*)self, (framedata*)((byte*)self + 16), (std.allocator<framedata>*)((byte*)self + 12));
		// abk tears down the vector 4 bytes into its record, which here is the cluster vector at 20.
		abk((clustermass*)((byte*)self + 16));
	}

	internal unsafe static void azk(collision* _First, collision* _Last, std.allocator<collision>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++)
		{
			simplesimplepair* pair = (simplesimplepair*)*(int*)_First;
			for (; pair != (simplesimplepair*)*(int*)((byte*)_First + 4); pair++)
			{
				abk((clustermass*)pair);
				abk((clustermass*)((byte*)pair + 28));
			}
			delete((void*)*(int*)_First);
			*(int*)_First = 0;
			*(int*)((byte*)_First + 4) = 0;
			*(int*)((byte*)_First + 8) = 0;
		}
	}

	internal unsafe static void azm(separation* _First, separation* _Last, std.allocator<separation>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		azk((collision*)_First, (collision*)_Last, (std.allocator<collision>*)_Al, tag);
	}

	internal unsafe static void azo(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, std.allocator<deathsimpleLCRpair>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++)
		{
			abk((clustermass*)_First);
			zx((LCR*)((byte*)_First + 32));
		}
	}

	internal unsafe static void bpq(std._Container_base0* self)
	{
	}

	internal unsafe static point* bfk(std._Vector_const_iterator<point> _First, std._Vector_const_iterator<point> _Last, point* _Dest, std.allocator<point>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bfl((point*)*(int*)&_First, (point*)*(int*)&_Last, _Dest, _Al, tag);
	}

	internal unsafe static point* bfl(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
		}
		return _Dest;
	}

	internal unsafe static cluster* bfo(std._Vector_const_iterator<cluster> _First, std._Vector_const_iterator<cluster> _Last, cluster* _Dest, std.allocator<cluster>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bfp((cluster*)*(int*)&_First, (cluster*)*(int*)&_Last, _Dest, _Al, tag);
	}

	internal unsafe static cluster* bfp(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return avv(_First, _Last, _Dest, tag);
	}

	internal unsafe static clustermass* bfr(std._Vector_const_iterator<clustermass> _First, std._Vector_const_iterator<clustermass> _Last, clustermass* _Dest, std.allocator<clustermass>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bfs((clustermass*)*(int*)&_First, (clustermass*)*(int*)&_Last, _Dest, _Al, tag);
	}

	internal unsafe static clustermass* bfs(clustermass* _First, clustermass* _Last, clustermass* _Dest, std.allocator<clustermass>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			awe(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static simplesimplepair* bfv(std._Vector_const_iterator<simplesimplepair> _First, std._Vector_const_iterator<simplesimplepair> _Last, simplesimplepair* _Dest, std.allocator<simplesimplepair>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bgr((simplesimplepair*)*(int*)&_First, (simplesimplepair*)*(int*)&_Last, _Dest, _Al, 0, tag);
	}

	internal unsafe static int* bfy(std._Vector_const_iterator<int> _First, std._Vector_const_iterator<int> _Last, int* _Dest, std.allocator<int>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return awx((int*)*(int*)&_First, (int*)*(int*)&_Last, _Dest);
	}

	internal unsafe static deathsimple* bgb(std._Vector_const_iterator<deathsimple> _First, std._Vector_const_iterator<deathsimple> _Last, deathsimple* _Dest, std.allocator<deathsimple>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bhi((deathsimple*)*(int*)&_First, (deathsimple*)*(int*)&_Last, _Dest, _Al, 0, tag);
	}

	internal unsafe static point* bgl(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bfl(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static cluster* bgn(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		return avv(_First, _Last, _Dest, tag);
	}

	internal unsafe static clustermass* bgp(clustermass* _First, clustermass* _Last, clustermass* _Dest, std.allocator<clustermass>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		return bfs(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static simplesimplepair* bgr(simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Dest, std.allocator<simplesimplepair>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			awk(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static std.basic_string<sbyte>* bgt(std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.basic_string<sbyte>* _Dest, std.allocator<std.basic_string<sbyte>>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			awn(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static datapoint* bha(datapoint* _First, datapoint* _Last, datapoint* _Dest, std.allocator<datapoint>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
		}
		return _Dest;
	}

	internal unsafe static framedata* bhd(framedata* _First, framedata* _Last, framedata* _Dest, std.allocator<framedata>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			axf(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static LCR* bhg(LCR* _First, LCR* _Last, LCR* _Dest, std.allocator<LCR>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			axi(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static deathsimple* bhi(deathsimple* _First, deathsimple* _Last, deathsimple* _Dest, std.allocator<deathsimple>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			axo(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static collision* bhl(collision* _First, collision* _Last, collision* _Dest, std.allocator<collision>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			axr(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static separation* bho(separation* _First, separation* _Last, separation* _Dest, std.allocator<separation>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			axu(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static deathsimpleLCRpair* bhr(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, deathsimpleLCRpair* _Dest, std.allocator<deathsimpleLCRpair>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			axy(_Al, _Dest, _First);
		}
		return _Dest;
	}
}
