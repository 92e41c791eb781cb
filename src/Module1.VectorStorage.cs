/*
 * Copies, moves and tears down records that live in vector-shaped blocks, each read as three
 * 4-byte pointers (first element, end of elements, end of storage) followed by a handler at offset
 * 12. Per-element construct routines build a destination from a source, and most wrap the copy in
 * try/finally so the destination is released if the copy throws. Range loops call them element by
 * element and return one past the last element written. Records that hold vectors (clusters,
 * clustermass, LCR, collision and separation) get fresh buffers sized from the source's byte span,
 * so source and copy never share storage. Destroy routines walk a range, free each owned buffer
 * and zero its three pointers.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static point* VectorCopyPoints(std.vector<point>* self, std._Vector_const_iterator<point> _First, std._Vector_const_iterator<point> _Last, point* _Ptr)
	{
		// The handler is the field at offset 12 of the vector. The tag picks the overload that
		// reads the raw element pointer out of each iterator and copies points one struct at a
		// time, returning the slot after the last point written.
		return UninitializedCopyPoints(_First, _Last, _Ptr, (std.allocator<point>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Returns the same pointer. No data moves, so the caller goes on working with the original
	/// vector.
	/// </summary>
	internal unsafe static std.vector<point>* MovePointVector(std.vector<point>* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as the iterator version, but the raw pointers skip the unwrapping step and go straight
	/// to the per-point copy loop.
	/// </summary>
	internal unsafe static point* VectorCopyPoints(std.vector<point>* self, point* _First, point* _Last, point* _Ptr)
	{
		return UninitializedCopyPoints(_First, _Last, _Ptr, (std.allocator<point>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static point* AddressOfConstPoint(point* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The handler at offset 12 is passed through to UninitializedCopyClusters, which ends in
	/// CopyClusterRange. Each copied cluster therefore gets its own new point buffer.
	/// </summary>
	internal unsafe static cluster* VectorCopyClusters(std.vector<cluster>* self, std._Vector_const_iterator<cluster> _First, std._Vector_const_iterator<cluster> _Last, cluster* _Ptr)
	{
		return UninitializedCopyClusters(_First, _Last, _Ptr, (std.allocator<cluster>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tag-taking CopyClusterRange, which copies each cluster deeply, point vector
	/// included.
	/// </summary>
	internal unsafe static cluster* CopyClusterRange(cluster* _First, cluster* _Last, cluster* _Dest)
	{
		return CopyClusterRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Pointer form of the cluster copy. It reaches the same CopyClusterRange loop.
	/// </summary>
	internal unsafe static cluster* VectorCopyClusters(std.vector<cluster>* self, cluster* _First, cluster* _Last, cluster* _Ptr)
	{
		return UninitializedCopyClusters(_First, _Last, _Ptr, (std.allocator<cluster>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static cluster* AddressOfCluster(cluster* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The iterator pair is unwrapped, and each clustermass is then built through
	/// CopyConstructClusterMass, which gives every element a fresh cluster buffer.
	/// </summary>
	internal unsafe static clustermass* VectorCopyClusterMasses(std.vector<clustermass>* self, std._Vector_const_iterator<clustermass> _First, std._Vector_const_iterator<clustermass> _Last, clustermass* _Ptr)
	{
		return UninitializedCopyClusterMasses(_First, _Last, _Ptr, (std.allocator<clustermass>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tag-taking overload of the same name. CopySimplePair reaches its pair
	/// counterpart, MoveSimplePairRange, in the same way for one element.
	/// </summary>
	internal unsafe static clustermass* MoveClusterMassRange(clustermass* _First, clustermass* _Last, clustermass* _Dest)
	{
		return MoveClusterMassRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Pointer form. Each element goes through CopyConstructClusterMass.
	/// </summary>
	internal unsafe static clustermass* VectorCopyClusterMasses(std.vector<clustermass>* self, clustermass* _First, clustermass* _Last, clustermass* _Ptr)
	{
		return UninitializedCopyClusterMasses(_First, _Last, _Ptr, (std.allocator<clustermass>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static clustermass* AddressOfClusterMass(clustermass* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The call chain is ConstructClusterMass, then AllocatorConstructClusterMass, then
	/// CopyClusterMass, which is a one-element CopyClusterMassRange. This path has no null check
	/// and no cleanup on failure.
	/// </summary>
	internal unsafe static void CopyConstructClusterMass(std.allocator<clustermass>* _Alval, clustermass* _Pdest, clustermass* _Src)
	{
		ConstructClusterMass(_Alval, _Pdest, _Src);
	}

	internal unsafe static void MoveConstructClusterMass(std.allocator<clustermass>* _Alval, clustermass* _Pdest, clustermass* _Src)
	{
		// Unlike CopyConstructClusterMass, which goes through ConstructClusterMass with the
		// handler, this copy calls CopyClusterMass directly.
		CopyClusterMass(_Pdest, _Src);
	}

	/// <summary>
	/// Forwards to the tag-taking overload. CopyClusterMass calls this with a one-element range to
	/// copy a single record.
	/// </summary>
	internal unsafe static clustermass* CopyClusterMassRange(clustermass* _First, clustermass* _Last, clustermass* _Dest)
	{
		return CopyClusterMassRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// The iterators are unwrapped, and each pair is built with MoveConstructSimplePair, chosen by
	/// the extra 0 argument in the next overload.
	/// </summary>
	internal unsafe static simplesimplepair* VectorCopySimplePairs(std.vector<simplesimplepair>* self, std._Vector_const_iterator<simplesimplepair> _First, std._Vector_const_iterator<simplesimplepair> _Last, simplesimplepair* _Ptr)
	{
		return UninitializedCopySimplePairs(_First, _Last, _Ptr, (std.allocator<simplesimplepair>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static simplesimplepair* AddressOfSimplePair(simplesimplepair* _Val)
	{
		return _Val;
	}

	internal unsafe static void CopyConstructSimplePair(std.allocator<simplesimplepair>* _Alval, simplesimplepair* _Pdest, simplesimplepair* _Src)
	{
		// The flag is set only after the copy returns. If CopySimplePair throws, the finally block
		// runs with the flag still false and the destination is released. A null _Pdest skips the
		// copy but still counts as constructed.
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopySimplePair(_Pdest, _Src);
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
	/// Same body as CopyConstructSimplePair. UninitializedCopySimplePairs uses this one for every
	/// element it writes.
	/// </summary>
	internal unsafe static void MoveConstructSimplePair(std.allocator<simplesimplepair>* _Alval, simplesimplepair* _Pdest, simplesimplepair* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopySimplePair(_Pdest, _Src);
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

	internal unsafe static simplesimplepair* MoveSimplePairRange(simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Dest)
	{
		return MoveSimplePairRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static std.basic_string<sbyte>* AddressOfString(std.basic_string<sbyte>* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Builds a destination string from a source without changing the source. The destination gets
	/// its own copy of the characters, and no buffer is handed over.
	/// </summary>
	internal unsafe static void MoveConstructString(std.allocator<std.basic_string<sbyte>>* _Alval, std.basic_string<sbyte>* _Pdest, std.basic_string<sbyte>* _Src)
	{
		bool constructed = false;
		try
		{
			// The three writes put the destination in its empty inline form: capacity 15 at offset
			// 20, length 0 at 16, and a terminator at byte 0. AssignString depends on this,
			// because it writes the heap pointer and capacity only when the new length is 16 or
			// more.
			if (_Pdest != null)
			{
				*(int*)((byte*)_Pdest + 20) = 15;
				*(int*)((byte*)_Pdest + 16) = 0;
				*(byte*)_Pdest = 0;
				// Offset 0 with count uint.MaxValue copies the whole source. For a source of
				// length 5, AssignString computes 5 - 0 = 5, and since MaxValue is not below 5 the
				// length stays 5.
				AssignString(_Pdest, _Src, 0u, uint.MaxValue);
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
	/// Same construction as MoveConstructString. The destination is first set to the empty inline
	/// form, then filled from the whole source.
	/// </summary>
	internal unsafe static void CopyConstructString(std.allocator<std.basic_string<sbyte>>* _Alval, std.basic_string<sbyte>* _Pdest, std.basic_string<sbyte>* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)((byte*)_Pdest + 20) = 15;
				*(int*)((byte*)_Pdest + 16) = 0;
				*(byte*)_Pdest = 0;
				AssignString(_Pdest, _Src, 0u, uint.MaxValue);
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
	/// The iterators are unwrapped to raw pointers and the ints are block-copied by MoveIntRange
	/// with memmove, with no per-element calls.
	/// </summary>
	internal unsafe static int* VectorCopyInts(std.vector<int>* self, std._Vector_const_iterator<int> _First, std._Vector_const_iterator<int> _Last, int* _Ptr)
	{
		return UninitializedCopyInts(_First, _Last, _Ptr, (std.allocator<int>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static int* AddressOfInt(int* _Val)
	{
		return _Val;
	}

	internal unsafe static int* ForwardInt(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A plain 4-byte copy inside the shared construct pattern. Nothing is allocated, so the
	/// cleanup branch exists only for uniformity with the other element types.
	/// </summary>
	internal unsafe static void MoveConstructInt(std.allocator<int>* _Alval, int* _Pdest, int* _Src)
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

	internal unsafe static int* AddressOfConstInt(int* _Val)
	{
		return _Val;
	}

	internal unsafe static void CopyConstructInt(std.allocator<int>* _Alval, int* _Pdest, int* _Src)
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

	internal unsafe static void CopyConstructConstInt(std.allocator<int>* _Alval, int* _Pdest, int* _Src)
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
	/// Ints own nothing, so destroying one has no work to do.
	/// </summary>
	internal unsafe static void DestroyInt(std.allocator<int>* _Alval, int* _Pdest)
	{
	}

	/// <summary>
	/// The byte span is shifted right by 2 and multiplied by 4, so only whole ints are counted.
	/// With First at 0x1000 and Last at 0x100C, that gives 12 &gt;&gt; 2 = 3 ints and 12 bytes, and
	/// the method returns Dest + 12. memmove allows the source and destination to overlap.
	/// </summary>
	internal unsafe static int* MoveIntRange(int* _First, int* _Last, int* _Dest)
	{
		uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, byteCount);
		return (int*)((byte*)_Dest + byteCount);
	}

	internal unsafe static float* AddressOfFloat(float* _Val)
	{
		return _Val;
	}

	internal unsafe static void MoveConstructFloat(std.allocator<float>* _Alval, float* _Pdest, float* _Src)
	{
		// Float copy inside the same construct pattern as MoveConstructInt.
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

	internal unsafe static void CopyConstructFloat(std.allocator<float>* _Alval, float* _Pdest, float* _Src)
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

	internal unsafe static datapoint* AddressOfDataPoint(datapoint* _Val)
	{
		return _Val;
	}

	internal unsafe static framedata* AddressOfFrameData(framedata* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The destination gets its own clustermass buffer, and the source keeps its contents.
	/// </summary>
	internal unsafe static void MoveConstructFrameData(std.allocator<framedata>* _Alval, framedata* _Pdest, framedata* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// framedata is copied through the std.vector<clustermass> view, so the record must
				// begin with that layout.
				CopyClusterMassVector((std.vector<clustermass>*)_Pdest, (std.vector<clustermass>*)_Src);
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

	internal unsafe static void CopyConstructFrameData(std.allocator<framedata>* _Alval, framedata* _Pdest, framedata* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopyClusterMassVector((std.vector<clustermass>*)_Pdest, (std.vector<clustermass>*)_Src);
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

	internal unsafe static LCR* AddressOfLcr(LCR* _Val)
	{
		return _Val;
	}

	internal unsafe static void MoveConstructLcr(std.allocator<LCR>* _Alval, LCR* _Pdest, LCR* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// LCR records are copy-built by CopyLcr. If CopyLcr fails, the finally block
				// releases the destination.
				CopyLcr(_Pdest, _Src);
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

	internal unsafe static void CopyConstructLcr(std.allocator<LCR>* _Alval, LCR* _Pdest, LCR* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopyLcr(_Pdest, _Src);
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
	/// Forwards to the tag-taking overload of the same name.
	/// </summary>
	internal unsafe static LCR* MoveLcrRange(LCR* _First, LCR* _Last, LCR* _Dest)
	{
		return MoveLcrRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Each element goes through MoveConstructDeathSimple, which calls CopyDeathSimple. That copies
	/// the leading clustermass deeply and the int at offset 28 as a plain value.
	/// </summary>
	internal unsafe static deathsimple* VectorCopyDeathSimples(std.vector<deathsimple>* self, std._Vector_const_iterator<deathsimple> _First, std._Vector_const_iterator<deathsimple> _Last, deathsimple* _Ptr)
	{
		return UninitializedCopyDeathSimples(_First, _Last, _Ptr, (std.allocator<deathsimple>*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static deathsimple* AddressOfDeathSimple(deathsimple* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The source is left intact, because CopyDeathSimple copies rather than transfers.
	/// </summary>
	internal unsafe static void MoveConstructDeathSimple(std.allocator<deathsimple>* _Alval, deathsimple* _Pdest, deathsimple* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopyDeathSimple(_Pdest, _Src);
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

	internal unsafe static void CopyConstructDeathSimple(std.allocator<deathsimple>* _Alval, deathsimple* _Pdest, deathsimple* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopyDeathSimple(_Pdest, _Src);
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

	internal unsafe static collision* AddressOfCollision(collision* _Val)
	{
		return _Val;
	}

	internal unsafe static void MoveConstructCollision(std.allocator<collision>* _Alval, collision* _Pdest, collision* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// collision is copied through the std.vector<simplesimplepair> view with
				// CopySimplePairVector. separation uses the same routine, so both records must
				// share that layout at their start.
				CopySimplePairVector((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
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
	/// Same copy as MoveConstructCollision: the pair vector at the start of the record gets a fresh
	/// buffer.
	/// </summary>
	internal unsafe static void CopyConstructCollision(std.allocator<collision>* _Alval, collision* _Pdest, collision* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopySimplePairVector((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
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

	internal unsafe static separation* AddressOfSeparation(separation* _Val)
	{
		return _Val;
	}

	internal unsafe static void MoveConstructSeparation(std.allocator<separation>* _Alval, separation* _Pdest, separation* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				// Same std.vector<simplesimplepair> copy as for collision.
				CopySimplePairVector((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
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

	internal unsafe static void CopyConstructSeparation(std.allocator<separation>* _Alval, separation* _Pdest, separation* _Src)
	{
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				CopySimplePairVector((std.vector<simplesimplepair>*)_Pdest, (std.vector<simplesimplepair>*)_Src);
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

	internal unsafe static deathsimpleLCRpair* AddressOfDeathSimpleLcrPair(deathsimpleLCRpair* _Val)
	{
		return _Val;
	}

	internal unsafe static void MoveConstructDeathSimpleLcrPair(std.allocator<deathsimpleLCRpair>* _Alval, deathsimpleLCRpair* _Pdest, deathsimpleLCRpair* _Src)
	{
		// deathsimpleLCRpair is copy-built by CopyDeathSimpleLcrPair alone, without the null check
		// or cleanup used by the other element copies.
		CopyDeathSimpleLcrPair(_Pdest, _Src);
	}

	/// <summary>
	/// Returns false for any pair of handlers, so a caller comparing them treats any two handlers
	/// as equal. The return is marshalled as a one-byte boolean.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocatorsUnequal(std.allocator<point>* _Left, std.allocator<point>* _Right)
	{
		return false;
	}

	/// <summary>
	/// Returns its argument unchanged. Nothing is moved.
	/// </summary>
	internal unsafe static point* MovePoint(point* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Points own no buffers, so destroying a range needs no per-element work.
	/// </summary>
	internal unsafe static void DestroyPoints(point* _First, point* _Last, std.allocator<point>* _Al)
	{
	}

	/// <summary>
	/// Despite the move name, this runs the deep-copy CopyClusterRange. The source clusters keep
	/// their point buffers, and the destination gets new ones.
	/// </summary>
	internal unsafe static cluster* MoveClusterRange(cluster* _First, cluster* _Last, cluster* _Dest)
	{
		return CopyClusterRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tag-taking overload of the same name.
	/// </summary>
	internal unsafe static void DestroyClusters(cluster* _First, cluster* _Last, std.allocator<cluster>* _Al)
	{
		DestroyClusters(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Steps 28 bytes per clustermass. Three records span 84 bytes and give three
	/// DestroyClusterMass calls. The loop stops only on exact equality with _Last, so the span must
	/// be a whole number of 28-byte records. An empty range does nothing.
	/// </summary>
	internal unsafe static void DestroyClusterMasses(clustermass* _First, clustermass* _Last, std.allocator<clustermass>* _Al)
	{
		clustermass* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				DestroyClusterMass(ptr);
				ptr = (clustermass*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Ints own nothing, so there is nothing to tear down.
	/// </summary>
	internal unsafe static void DestroyInts(int* _First, int* _Last, std.allocator<int>* _Al)
	{
	}

	internal unsafe static float* MoveFloatRange(float* _First, float* _Last, float* _Dest)
	{
		// Same whole-element byte count as in MoveIntRange, but for 4-byte floats. A 12-byte span
		// moves 3 floats.
		uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, byteCount);
		return (float*)((byte*)_Dest + byteCount);
	}

	/// <summary>
	/// Each step leaves the source framedata with zeroed first, last and end pointers, so its
	/// buffer is reached only through the destination afterwards.
	/// </summary>
	internal unsafe static framedata* MoveFrameDataRange(framedata* _First, framedata* _Last, framedata* _Dest)
	{
		framedata* source = _First;
		framedata* target = _Dest;
		if (source != _Last)
		{
			do
			{
				// Builds each destination framedata from its source with MoveClusterMassVector,
				// both read as std.vector<clustermass>, stepping 16 bytes per record. The return
				// value marks the end of the written range. An empty range returns _Dest unchanged.
				MoveClusterMassVector((std.vector<clustermass>*)target, (std.vector<clustermass>*)source);
				source = (framedata*)((byte*)source + 16);
				target = (framedata*)((byte*)target + 16);
			}
			while (source != _Last);
		}
		return target;
	}

	/// <summary>
	/// An empty range does nothing. Otherwise the span must be a whole number of 120-byte records,
	/// because the loop stops only on exact equality.
	/// </summary>
	internal unsafe static void DestroyLcrs(LCR* _First, LCR* _Last, std.allocator<LCR>* _Al)
	{
		LCR* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// LCR records are 120 bytes each, and DestroyLcr tears each one down in order.
				DestroyLcr(ptr);
				ptr = (LCR*)((byte*)ptr + 120);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static point* AddressOfPoint(point* _Val)
	{
		return _Val;
	}

	internal unsafe static point* VectorMovePoints(std.vector<point>* self, point* _First, point* _Last, point* _Ptr)
	{
		// The extra 0 argument and the tag choose the overload of UninitializedCopyPoints that
		// takes the container's handler at offset 12.
		return UninitializedCopyPoints(_First, _Last, _Ptr, (std.allocator<point>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// The extra 0 argument selects the overload that calls CopyClusterRange, so every moved
	/// cluster gets a new point buffer.
	/// </summary>
	internal unsafe static cluster* VectorMoveClusters(std.vector<cluster>* self, cluster* _First, cluster* _Last, cluster* _Ptr)
	{
		return UninitializedCopyClusters(_First, _Last, _Ptr, (std.allocator<cluster>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Ends in the per-element loop that calls CopyConstructClusterMass, so the source records
	/// remain valid.
	/// </summary>
	internal unsafe static clustermass* VectorMoveClusterMasses(std.vector<clustermass>* self, clustermass* _First, clustermass* _Last, clustermass* _Ptr)
	{
		return UninitializedCopyClusterMasses(_First, _Last, _Ptr, (std.allocator<clustermass>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Each pair is written by MoveConstructSimplePair.
	/// </summary>
	internal unsafe static simplesimplepair* VectorMoveSimplePairs(std.vector<simplesimplepair>* self, simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Ptr)
	{
		return UninitializedCopySimplePairs(_First, _Last, _Ptr, (std.allocator<simplesimplepair>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Each string is rebuilt with MoveConstructString, which copies characters into the
	/// destination. The source strings keep their buffers.
	/// </summary>
	internal unsafe static std.basic_string<sbyte>* VectorMoveStrings(std.vector<std.basic_string<sbyte>>* self, std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.basic_string<sbyte>* _Ptr)
	{
		return UninitializedCopyStrings(_First, _Last, _Ptr, (std.allocator<std.basic_string<sbyte>>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Frees each string's heap buffer and resets the string to empty. Strings are stepped over 28
	/// bytes at a time.
	/// </summary>
	internal unsafe static void DestroyStrings(std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.allocator<std.basic_string<sbyte>>* _Al)
	{
		std.basic_string<sbyte>* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// A capacity of 16 or more means the characters sit on the heap, with their
				// pointer at offset 0. A string of capacity 15 is inline and has nothing to free.
				if (16u <= *(uint*)((byte*)ptr + 20))
				{
					// Frees the heap character buffer.
					delete((void*)*(int*)ptr);
				}
				*(int*)((byte*)ptr + 20) = 15;
				*(int*)((byte*)ptr + 16) = 0;
				*(byte*)ptr = 0;
				ptr = (std.basic_string<sbyte>*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static int* VectorMoveInts(std.vector<int>* self, int* _First, int* _Last, int* _Ptr)
	{
		// Moves ints into _Ptr and returns the end of the copied block. memmove returns its
		// destination, so adding byteCount gives that end.
		uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (int*)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
	}

	/// <summary>
	/// Same memmove block copy as VectorMoveInts. memmove returns the destination, so adding the
	/// byte count gives the end of the copied floats.
	/// </summary>
	internal unsafe static float* VectorMoveFloats(std.vector<float>* self, float* _First, float* _Last, float* _Ptr)
	{
		uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
	}

	/// <summary>
	/// Floats own nothing, so there is nothing to tear down.
	/// </summary>
	internal unsafe static void DestroyFloats(float* _First, float* _Last, std.allocator<float>* _Al)
	{
	}

	/// <summary>
	/// datapoint elements are copied as plain structs, one at a time.
	/// </summary>
	internal unsafe static datapoint* VectorMoveDataPoints(std.vector<datapoint>* self, datapoint* _First, datapoint* _Last, datapoint* _Ptr)
	{
		return UninitializedCopyDataPoints(_First, _Last, _Ptr, (std.allocator<datapoint>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// datapoint elements need no teardown here.
	/// </summary>
	internal unsafe static void DestroyDataPoints(datapoint* _First, datapoint* _Last, std.allocator<datapoint>* _Al)
	{
	}

	/// <summary>
	/// Each framedata is rebuilt by MoveConstructFrameData, which gives the destination its own
	/// clustermass buffer.
	/// </summary>
	internal unsafe static framedata* VectorMoveFrameData(std.vector<framedata>* self, framedata* _First, framedata* _Last, framedata* _Ptr)
	{
		return UninitializedCopyFrameData(_First, _Last, _Ptr, (std.allocator<framedata>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tag-taking overload of the same name.
	/// </summary>
	internal unsafe static void DestroyFrameData(framedata* _First, framedata* _Last, std.allocator<framedata>* _Al)
	{
		DestroyFrameData(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Each LCR is built with MoveConstructLcr, which calls CopyLcr, so both of its vectors are
	/// duplicated.
	/// </summary>
	internal unsafe static LCR* VectorMoveLcrs(std.vector<LCR>* self, LCR* _First, LCR* _Last, LCR* _Ptr)
	{
		return UninitializedCopyLcrs(_First, _Last, _Ptr, (std.allocator<LCR>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static deathsimple* VectorMoveDeathSimples(std.vector<deathsimple>* self, deathsimple* _First, deathsimple* _Last, deathsimple* _Ptr)
	{
		return UninitializedCopyDeathSimples(_First, _Last, _Ptr, (std.allocator<deathsimple>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Steps 32 bytes per record. Only the leading clustermass part owns a buffer, and
	/// DestroyClusterMass frees it. The int at offset 28 needs nothing.
	/// </summary>
	internal unsafe static void DestroyDeathSimples(deathsimple* _First, deathsimple* _Last, std.allocator<deathsimple>* _Al)
	{
		deathsimple* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				DestroyClusterMass((clustermass*)ptr);
				ptr = (deathsimple*)((byte*)ptr + 32);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Each collision is written by MoveConstructCollision, which builds a fresh simplesimplepair
	/// buffer.
	/// </summary>
	internal unsafe static collision* VectorMoveCollisions(std.vector<collision>* self, collision* _First, collision* _Last, collision* _Ptr)
	{
		return UninitializedCopyCollisions(_First, _Last, _Ptr, (std.allocator<collision>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tag-taking overload, which destroys the pairs inside each collision before
	/// freeing that collision's buffer.
	/// </summary>
	internal unsafe static void DestroyCollisions(collision* _First, collision* _Last, std.allocator<collision>* _Al)
	{
		DestroyCollisions(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Each separation is copied the same way as a collision.
	/// </summary>
	internal unsafe static separation* VectorMoveSeparations(std.vector<separation>* self, separation* _First, separation* _Last, separation* _Ptr)
	{
		return UninitializedCopySeparations(_First, _Last, _Ptr, (std.allocator<separation>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tagged overload, which hands the range to DestroyCollisions.
	/// </summary>
	internal unsafe static void DestroySeparations(separation* _First, separation* _Last, std.allocator<separation>* _Al)
	{
		DestroySeparations(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Each element goes through MoveConstructDeathSimpleLcrPair, which has no null check and no
	/// cleanup.
	/// </summary>
	internal unsafe static deathsimpleLCRpair* VectorMoveDeathSimpleLcrPairs(std.vector<deathsimpleLCRpair>* self, deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, deathsimpleLCRpair* _Ptr)
	{
		return UninitializedCopyDeathSimpleLcrPairs(_First, _Last, _Ptr, (std.allocator<deathsimpleLCRpair>*)((byte*)self + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Forwards to the tag-taking overload, which tears down the deathsimple part and the LCR part
	/// of each pair.
	/// </summary>
	internal unsafe static void DestroyDeathSimpleLcrPairs(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, std.allocator<deathsimpleLCRpair>* _Al)
	{
		DestroyDeathSimpleLcrPairs(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// No null check and no cleanup here. The copy goes straight to CopyClusterMass.
	/// </summary>
	internal unsafe static void AllocatorConstructClusterMass(std.allocator<clustermass>* self, clustermass* _Ptr, clustermass* _Val)
	{
		CopyClusterMass(_Ptr, _Val);
	}

	internal unsafe static void AllocatorConstructSimplePair(std.allocator<simplesimplepair>* self, simplesimplepair* _Ptr, simplesimplepair* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopySimplePair(_Ptr, _Val);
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

	/// <summary>
	/// Same empty-inline setup followed by a full AssignString as in MoveConstructString.
	/// </summary>
	internal unsafe static void AllocatorConstructString(std.allocator<std.basic_string<sbyte>>* self, std.basic_string<sbyte>* _Ptr, std.basic_string<sbyte>* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((byte*)_Ptr + 20) = 15;
				*(int*)((byte*)_Ptr + 16) = 0;
				*(byte*)_Ptr = 0;
				AssignString(_Ptr, _Val, 0u, uint.MaxValue);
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

	internal unsafe static void AllocatorConstructInt(std.allocator<int>* self, int* _Ptr, int* _Val)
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

	internal unsafe static void AllocatorMoveConstructInt(std.allocator<int>* self, int* _Ptr, int* _Val)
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

	/// <summary>
	/// Ints own nothing, so this does nothing.
	/// </summary>
	internal unsafe static void AllocatorDestroyInt(std.allocator<int>* self, int* _Ptr)
	{
	}

	internal unsafe static void AllocatorConstructFloat(std.allocator<float>* self, float* _Ptr, float* _Val)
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

	/// <summary>
	/// Same clustermass vector copy as CopyConstructFrameData.
	/// </summary>
	internal unsafe static void AllocatorConstructFrameData(std.allocator<framedata>* self, framedata* _Ptr, framedata* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopyClusterMassVector((std.vector<clustermass>*)_Ptr, (std.vector<clustermass>*)_Val);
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

	internal unsafe static void AllocatorConstructLcr(std.allocator<LCR>* self, LCR* _Ptr, LCR* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopyLcr(_Ptr, _Val);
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

	/// <summary>
	/// The first field of each iterator is its element pointer. The byte difference shifted right
	/// by 2 is the element count: 0x1010 - 0x1000 = 16 gives 4. If self comes before _Right the
	/// result is negative, for example -8 &gt;&gt; 2 = -2.
	/// </summary>
	internal unsafe static int IntIteratorDistance(std._Vector_iterator<int>* self, std._Vector_const_iterator<int>* _Right)
	{
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static int FloatIteratorDistance(std._Vector_iterator<float>* self, std._Vector_const_iterator<float>* _Right)
	{
		// Same element distance as IntIteratorDistance: the byte difference of the first fields,
		// shifted right by 2.
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static void AllocatorConstructDeathSimple(std.allocator<deathsimple>* self, deathsimple* _Ptr, deathsimple* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopyDeathSimple(_Ptr, _Val);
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

	/// <summary>
	/// The collision is read as a std.vector&lt;simplesimplepair&gt; at its start and copied into a
	/// new buffer.
	/// </summary>
	internal unsafe static void AllocatorConstructCollision(std.allocator<collision>* self, collision* _Ptr, collision* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopySimplePairVector((std.vector<simplesimplepair>*)_Ptr, (std.vector<simplesimplepair>*)_Val);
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

	internal unsafe static void AllocatorConstructSeparation(std.allocator<separation>* self, separation* _Ptr, separation* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopySimplePairVector((std.vector<simplesimplepair>*)_Ptr, (std.vector<simplesimplepair>*)_Val);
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

	/// <summary>
	/// No null check and no cleanup. CopyDeathSimpleLcrPair writes both parts directly.
	/// </summary>
	internal unsafe static void AllocatorConstructDeathSimpleLcrPair(std.allocator<deathsimpleLCRpair>* self, deathsimpleLCRpair* _Ptr, deathsimpleLCRpair* _Val)
	{
		CopyDeathSimpleLcrPair(_Ptr, _Val);
	}

	/// <summary>
	/// Const-iterator form of the same element count.
	/// </summary>
	internal unsafe static int IntIteratorDistance(std._Vector_const_iterator<int>* self, std._Vector_const_iterator<int>* _Right)
	{
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static int FloatIteratorDistance(std._Vector_const_iterator<float>* self, std._Vector_const_iterator<float>* _Right)
	{
		// Element distance in 4-byte steps, as in IntIteratorDistance.
		return *(int*)self - *(int*)_Right >> 2;
	}

	internal unsafe static int* MoveInt(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static std.cb* bar(std.cb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.basic_string<sbyte>* MoveString(std.basic_string<sbyte>* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LCR* MoveLcr(LCR* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to the tagged overload, which unwraps the iterators.
	/// </summary>
	internal unsafe static point* UninitializedCopyPoints(std._Vector_const_iterator<point> _First, std._Vector_const_iterator<point> _Last, point* _Dest, std.allocator<point>* _Al)
	{
		return UninitializedCopyPoints(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Returns the default tag for any inputs. The tag carries no data and only selects overloads.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag PointIteratorTag(point* first, point* second)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static point* UninitializedCopyPoints(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al)
	{
		return UninitializedCopyPoints(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Raw pointers need no conversion, so this returns its input, as RewrapPoint does.
	/// </summary>
	internal unsafe static point* UnwrapPoint(point* _Arg)
	{
		return _Arg;
	}

	internal unsafe static point* RewrapPoint(point* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cluster* UninitializedCopyClusters(std._Vector_const_iterator<cluster> _First, std._Vector_const_iterator<cluster> _Last, cluster* _Dest, std.allocator<cluster>* _Al)
	{
		return UninitializedCopyClusters(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Returns the default tag for any inputs.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag ClusterIteratorTag(cluster* first, cluster* second)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static cluster* UninitializedCopyClusters(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al)
	{
		return UninitializedCopyClusters(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static cluster* UnwrapCluster(cluster* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cluster* RewrapCluster(cluster* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to the tagged overload, which unwraps the iterators and then builds each
	/// clustermass.
	/// </summary>
	internal unsafe static clustermass* UninitializedCopyClusterMasses(std._Vector_const_iterator<clustermass> _First, std._Vector_const_iterator<clustermass> _Last, clustermass* _Dest, std.allocator<clustermass>* _Al)
	{
		return UninitializedCopyClusterMasses(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag ClusterMassIteratorTag(clustermass* first, clustermass* second)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies one pair as a one-element range, from _Right to _Right + 1.
	/// </summary>
	internal unsafe static void CopySimplePair(simplesimplepair* self, simplesimplepair* _Right)
	{
		MoveSimplePairRange(_Right, _Right + 1, self);
	}

	/// <summary>
	/// A one-element CopyClusterMassRange from _Right into self.
	/// </summary>
	internal unsafe static void CopyClusterMass(clustermass* self, clustermass* _Right)
	{
		CopyClusterMassRange(_Right, _Right + 1, self);
	}

	/// <summary>
	/// A deathsimple begins with the clustermass layout and has an extra int at offset 28, which
	/// fits the 32-byte stride used in DestroyDeathSimples. The clustermass part is copied deeply,
	/// the int by value.
	/// </summary>
	internal unsafe static void CopyDeathSimple(deathsimple* self, deathsimple* _Right)
	{
		CopyClusterMass((clustermass*)self, (clustermass*)_Right);
		*(int*)((byte*)self + 28) = *(int*)((byte*)_Right + 28);
	}

	/// <summary>
	/// The whole-struct copy runs first so the scalar fields are carried over. The two vectors, at
	/// offsets 0 and 20, are then overwritten with fresh buffers. Reversing the order would put the
	/// source's buffer pointers back into the destination.
	/// </summary>
	internal unsafe static void CopyLcr(LCR* self, LCR* _Right)
	{
		*self = *_Right;
		CopyClusterMassVector((std.vector<clustermass>*)self, (std.vector<clustermass>*)_Right);
		// The cluster vector at offset 20 gets new storage through CopyClusterVector.
		CopyClusterVector((std.vector<cluster>*)((byte*)self + 20), (std.vector<cluster>*)((byte*)_Right + 20));
	}

	/// <summary>
	/// The deathsimple part takes the first 32 bytes and the LCR part starts at offset 32.
	/// DestroyDeathSimpleLcrPairs uses the same split.
	/// </summary>
	internal unsafe static void CopyDeathSimpleLcrPair(deathsimpleLCRpair* self, deathsimpleLCRpair* _Right)
	{
		CopyDeathSimple((deathsimple*)self, (deathsimple*)_Right);
		CopyLcr((LCR*)((byte*)self + 32), (LCR*)((byte*)_Right + 32));
	}

	internal unsafe static void ConstructClusterMass(std.allocator<clustermass>* _Alval, clustermass* _Pdest, clustermass* _Src)
	{
		AllocatorConstructClusterMass(_Alval, _Pdest, _Src);
	}

	/// <summary>
	/// Gives self a new buffer of the same byte size as _Right's elements and copies them in. The
	/// end-of-storage pointer is set equal to the last pointer, so capacity equals size.
	/// </summary>
	internal unsafe static void CopyClusterVector(std.vector<cluster>* self, std.vector<cluster>* _Right)
	{
		// The size is the source's byte span. For a first pointer of 0x2000 and a last of 0x2060,
		// 96 bytes are allocated.
		uint size = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right);
		// An empty source allocates nothing. The copy of an empty range then returns the null
		// buffer, so all three pointers end up 0.
		cluster* buffer = (size == 0u) ? null : (cluster*)@new(size);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)VectorMoveClusters(self, (cluster*)*(int*)_Right, (cluster*)*(int*)((byte*)_Right + 4), buffer);
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
	}

	/// <summary>
	/// Same steps as CopyClusterVector: allocate the source's byte span, copy each clustermass
	/// deeply, then set last and end to the returned end.
	/// </summary>
	internal unsafe static void CopyClusterMassVector(std.vector<clustermass>* self, std.vector<clustermass>* _Right)
	{
		// For example, two 28-byte records give a span of 56 bytes.
		uint size = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right);
		clustermass* buffer = (size == 0u) ? null : (clustermass*)@new(size);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)VectorMoveClusterMasses(self, (clustermass*)*(int*)_Right, (clustermass*)*(int*)((byte*)_Right + 4), buffer);
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
	}

	/// <summary>
	/// Same allocate-then-copy steps, for the simplesimplepair vector at the start of collision and
	/// separation records.
	/// </summary>
	internal unsafe static void CopySimplePairVector(std.vector<simplesimplepair>* self, std.vector<simplesimplepair>* _Right)
	{
		uint size = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right);
		simplesimplepair* buffer = (size == 0u) ? null : (simplesimplepair*)@new(size);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)VectorMoveSimplePairs(self, (simplesimplepair*)*(int*)_Right, (simplesimplepair*)*(int*)((byte*)_Right + 4), buffer);
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 4);
	}

	/// <summary>
	/// Moves the vector by handing over its pointers. The source's first, last and end pointers are
	/// zeroed afterwards, so the buffer is reached through self alone.
	/// </summary>
	internal unsafe static void MoveClusterMassVector(std.vector<clustermass>* self, std.vector<clustermass>* _Right)
	{
		*self = *_Right;
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
	}

	/// <summary>
	/// Copies up to _Count characters of _Right, starting at _Roff, into self, which must already
	/// be in its empty inline form. _Roff must not exceed the source length.
	/// </summary>
	internal unsafe static void AssignString(std.basic_string<sbyte>* self, std.basic_string<sbyte>* _Right, uint _Roff, uint _Count)
	{
		// The available length is the source length minus the offset, clamped to _Count. For a
		// length of 20, offset 0 and count uint.MaxValue, the result is 20.
		uint length = *(uint*)((byte*)_Right + 16) - _Roff;
		if (_Count < length)
		{
			length = _Count;
		}
		// With a capacity of 16 or more, the characters are on the heap through the pointer at
		// offset 0. Otherwise they sit inline in the first bytes of the string.
		byte* source = (16u <= *(uint*)((byte*)_Right + 20)) ? (byte*)*(int*)_Right : (byte*)_Right;
		byte* target = (byte*)self;
		// A length of 16 or more does not fit inline, so length + 1 bytes are allocated and the
		// capacity is recorded as length. For 20 characters that is 21 bytes with capacity 20.
		// Shorter strings are written into self's inline bytes, and the capacity set by the caller
		// stays in place.
		if (16u <= length)
		{
			target = (byte*)@new(length + 1);
			*(int*)self = (int)target;
			*(uint*)((byte*)self + 20) = length;
		}
		// Copies the characters, then writes a terminator at index length and stores the new
		// length at offset 16.
		memmove(target, source + _Roff, length);
		target[length] = 0;
		*(uint*)((byte*)self + 16) = length;
	}

	/// <summary>
	/// Copies clusters one by one. The whole struct is copied first, then the point vector at
	/// offset 12 is replaced with a new buffer. The source's point vector is read from offsets 12
	/// and 16. Returns the slot after the last cluster written.
	/// </summary>
	internal unsafe static cluster* CopyClusterRange(cluster* _First, cluster* _Last, cluster* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
			// After the struct copy, the destination's point vector still holds the source's
			// pointers. The next lines replace them.
			std.vector<point>* members = (std.vector<point>*)((byte*)_Dest + 12);
			// For a source point span of 24 bytes, 24 bytes are allocated.
			uint size = (uint)(*(int*)((byte*)_First + 16) - *(int*)((byte*)_First + 12));
			// An empty point vector gets a null buffer and stays empty.
			point* buffer = (size == 0u) ? null : (point*)@new(size);
			*(int*)members = (int)buffer;
			*(int*)((byte*)members + 4) = (int)VectorMovePoints(members, (point*)*(int*)((byte*)_First + 12), (point*)*(int*)((byte*)_First + 16), buffer);
			*(int*)((byte*)members + 8) = *(int*)((byte*)members + 4);
		}
		return _Dest;
	}

	/// <summary>
	/// The cluster vector sits at offset 4 of a clustermass, and its handler at 4 + 12 = 16.
	/// Zeroing the pointers afterwards means a second call finds 0 and skips the teardown.
	/// </summary>
	internal unsafe static void DestroyClusterMass(clustermass* self)
	{
		byte* clusters = (byte*)self + 4;
		// A zero first pointer means no buffer was ever allocated, so nothing is destroyed or
		// freed.
		if (*(int*)clusters != 0)
		{
			DestroyClusters((cluster*)*(int*)clusters, (cluster*)*(int*)(clusters + 4), (std.allocator<cluster>*)(clusters + 12));
			delete((void*)*(int*)clusters);
		}
		*(int*)clusters = 0;
		*(int*)(clusters + 4) = 0;
		*(int*)(clusters + 8) = 0;
	}

	/// <summary>
	/// The first 16 bytes of the LCR are treated as a single framedata and torn down as a
	/// one-element range, with the handler at offset 12.
	/// </summary>
	internal unsafe static void DestroyLcr(LCR* self)
	{
		DestroyFrameData((framedata*)self, (framedata*)((byte*)self + 16), (std.allocator<framedata>*)((byte*)self + 12));
		// DestroyClusterMass tears down the vector 4 bytes into its record, which here is the
		// cluster vector at 20.
		DestroyClusterMass((clustermass*)((byte*)self + 16));
	}

	/// <summary>
	/// Each collision begins with a vector of simplesimplepair records. Each pair holds two
	/// clustermass records, at offsets 0 and 28, and both are destroyed. The pair buffer is then
	/// freed and the three pointers are zeroed.
	/// </summary>
	internal unsafe static void DestroyCollisions(collision* _First, collision* _Last, std.allocator<collision>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++)
		{
			simplesimplepair* pair = (simplesimplepair*)*(int*)_First;
			for (; pair != (simplesimplepair*)*(int*)((byte*)_First + 4); pair++)
			{
				DestroyClusterMass((clustermass*)pair);
				DestroyClusterMass((clustermass*)((byte*)pair + 28));
			}
			delete((void*)*(int*)_First);
			*(int*)_First = 0;
			*(int*)((byte*)_First + 4) = 0;
			*(int*)((byte*)_First + 8) = 0;
		}
	}

	/// <summary>
	/// A separation has the same layout as a collision, so the collision teardown is reused.
	/// </summary>
	internal unsafe static void DestroySeparations(separation* _First, separation* _Last, std.allocator<separation>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		DestroyCollisions((collision*)_First, (collision*)_Last, (std.allocator<collision>*)_Al, tag);
	}

	/// <summary>
	/// For each pair, the deathsimple part at offset 0 needs only its clustermass torn down, and
	/// the LCR part at offset 32 is torn down with DestroyLcr.
	/// </summary>
	internal unsafe static void DestroyDeathSimpleLcrPairs(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, std.allocator<deathsimpleLCRpair>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++)
		{
			DestroyClusterMass((clustermass*)_First);
			DestroyLcr((LCR*)((byte*)_First + 32));
		}
	}

	/// <summary>
	/// There is nothing to do here.
	/// </summary>
	internal unsafe static void OrphanAll(std._Container_base0* self)
	{
	}

	/// <summary>
	/// The first 4 bytes of each iterator are its element pointer. They are read out and handed to
	/// the pointer overload.
	/// </summary>
	internal unsafe static point* UninitializedCopyPoints(std._Vector_const_iterator<point> _First, std._Vector_const_iterator<point> _Last, point* _Dest, std.allocator<point>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopyPoints((point*)*(int*)&_First, (point*)*(int*)&_Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Points are copied as plain structs. The return is the slot after the last point written, or
	/// _Dest if the range is empty.
	/// </summary>
	internal unsafe static point* UninitializedCopyPoints(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
		}
		return _Dest;
	}

	/// <summary>
	/// Unwraps the iterators to their element pointers.
	/// </summary>
	internal unsafe static cluster* UninitializedCopyClusters(std._Vector_const_iterator<cluster> _First, std._Vector_const_iterator<cluster> _Last, cluster* _Dest, std.allocator<cluster>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopyClusters((cluster*)*(int*)&_First, (cluster*)*(int*)&_Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Goes straight to the deep-copy CopyClusterRange.
	/// </summary>
	internal unsafe static cluster* UninitializedCopyClusters(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return CopyClusterRange(_First, _Last, _Dest, tag);
	}

	/// <summary>
	/// Unwraps the iterators to their element pointers.
	/// </summary>
	internal unsafe static clustermass* UninitializedCopyClusterMasses(std._Vector_const_iterator<clustermass> _First, std._Vector_const_iterator<clustermass> _Last, clustermass* _Dest, std.allocator<clustermass>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopyClusterMasses((clustermass*)*(int*)&_First, (clustermass*)*(int*)&_Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Builds each clustermass through CopyConstructClusterMass and returns the end of the written
	/// range.
	/// </summary>
	internal unsafe static clustermass* UninitializedCopyClusterMasses(clustermass* _First, clustermass* _Last, clustermass* _Dest, std.allocator<clustermass>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			CopyConstructClusterMass(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// The extra 0 selects the int overload, which uses MoveConstructSimplePair for each element.
	/// </summary>
	internal unsafe static simplesimplepair* UninitializedCopySimplePairs(std._Vector_const_iterator<simplesimplepair> _First, std._Vector_const_iterator<simplesimplepair> _Last, simplesimplepair* _Dest, std.allocator<simplesimplepair>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopySimplePairs((simplesimplepair*)*(int*)&_First, (simplesimplepair*)*(int*)&_Last, _Dest, _Al, 0, tag);
	}

	/// <summary>
	/// Ints need no per-element construction, so the unwrapped range is block-copied by
	/// MoveIntRange.
	/// </summary>
	internal unsafe static int* UninitializedCopyInts(std._Vector_const_iterator<int> _First, std._Vector_const_iterator<int> _Last, int* _Dest, std.allocator<int>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return MoveIntRange((int*)*(int*)&_First, (int*)*(int*)&_Last, _Dest);
	}

	/// <summary>
	/// The extra 0 selects the per-element MoveConstructDeathSimple loop.
	/// </summary>
	internal unsafe static deathsimple* UninitializedCopyDeathSimples(std._Vector_const_iterator<deathsimple> _First, std._Vector_const_iterator<deathsimple> _Last, deathsimple* _Dest, std.allocator<deathsimple>* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopyDeathSimples((deathsimple*)*(int*)&_First, (deathsimple*)*(int*)&_Last, _Dest, _Al, 0, tag);
	}

	/// <summary>
	/// The int argument is not used. It only makes this overload distinct.
	/// </summary>
	internal unsafe static point* UninitializedCopyPoints(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopyPoints(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// The int argument is not used. The range goes to the deep-copy CopyClusterRange.
	/// </summary>
	internal unsafe static cluster* UninitializedCopyClusters(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		return CopyClusterRange(_First, _Last, _Dest, tag);
	}

	/// <summary>
	/// The int argument is not used. Forwards to the per-element clustermass loop.
	/// </summary>
	internal unsafe static clustermass* UninitializedCopyClusterMasses(clustermass* _First, clustermass* _Last, clustermass* _Dest, std.allocator<clustermass>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		return UninitializedCopyClusterMasses(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Builds each pair in place and returns the slot after the last pair written.
	/// </summary>
	internal unsafe static simplesimplepair* UninitializedCopySimplePairs(simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Dest, std.allocator<simplesimplepair>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructSimplePair(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each string is rebuilt with MoveConstructString, so the destination gets its own character
	/// storage.
	/// </summary>
	internal unsafe static std.basic_string<sbyte>* UninitializedCopyStrings(std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.basic_string<sbyte>* _Dest, std.allocator<std.basic_string<sbyte>>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructString(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// datapoint elements are copied as plain structs with no construct call.
	/// </summary>
	internal unsafe static datapoint* UninitializedCopyDataPoints(datapoint* _First, datapoint* _Last, datapoint* _Dest, std.allocator<datapoint>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
		}
		return _Dest;
	}

	/// <summary>
	/// Each framedata is built with MoveConstructFrameData, which allocates a new clustermass
	/// buffer.
	/// </summary>
	internal unsafe static framedata* UninitializedCopyFrameData(framedata* _First, framedata* _Last, framedata* _Dest, std.allocator<framedata>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructFrameData(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each LCR is built with MoveConstructLcr, so both of its vectors get new buffers.
	/// </summary>
	internal unsafe static LCR* UninitializedCopyLcrs(LCR* _First, LCR* _Last, LCR* _Dest, std.allocator<LCR>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructLcr(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each record is built with MoveConstructDeathSimple, which copies its clustermass part
	/// deeply.
	/// </summary>
	internal unsafe static deathsimple* UninitializedCopyDeathSimples(deathsimple* _First, deathsimple* _Last, deathsimple* _Dest, std.allocator<deathsimple>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructDeathSimple(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each collision is built with MoveConstructCollision, which copies its pair vector into a
	/// fresh buffer.
	/// </summary>
	internal unsafe static collision* UninitializedCopyCollisions(collision* _First, collision* _Last, collision* _Dest, std.allocator<collision>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructCollision(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each separation is built with MoveConstructSeparation, the same copy as for a collision.
	/// </summary>
	internal unsafe static separation* UninitializedCopySeparations(separation* _First, separation* _Last, separation* _Dest, std.allocator<separation>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructSeparation(_Al, _Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Each pair is built with MoveConstructDeathSimpleLcrPair. The result is the slot after the
	/// last pair written, or _Dest if the range is empty.
	/// </summary>
	internal unsafe static deathsimpleLCRpair* UninitializedCopyDeathSimpleLcrPairs(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, deathsimpleLCRpair* _Dest, std.allocator<deathsimpleLCRpair>* _Al, int __formal, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			MoveConstructDeathSimpleLcrPair(_Al, _Dest, _First);
		}
		return _Dest;
	}
}
