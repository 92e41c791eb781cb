internal partial class Module1
{
    /// <summary>
    /// Copies cluster-mass records one at a time, 28 bytes apart. The plain fields are copied byte
    /// for byte. The nested 16-byte part at offset 4 goes through CopyClusterVector rather than a
    /// raw copy, so whatever it owns is handled by that call. Returns the end of the written range.
    /// When the range is empty, it returns _Dest unchanged.
    /// </summary>
    internal static unsafe clustermass* MoveClusterMassRange(clustermass* _First, clustermass* _Last, clustermass* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Without this guard the do-while below would copy one record at _First before testing for
        // the end, even when the range is empty.
        if (_First != _Last)
        {
            // Byte cursors let each field be addressed by its offset inside the 28-byte record.
            // Bytes 26 and 27 are never written, so the destination keeps whatever it held there.
            byte* source = (byte*)_First;
            byte* target = (byte*)_Dest;
            do
            {
                *(int*)target = *(int*)source;
                // Offsets 4 to 19 are handed to CopyClusterVector as a single unit. Offsets 20, 24
                // and 25 are copied directly.
                CopyClusterVector((std.vector<cluster>*)(target + 4), (std.vector<cluster>*)(source + 4));
                *(int*)(target + 20) = *(int*)(source + 20);
                *(target + 24) = *(source + 24);
                *(target + 25) = *(source + 25);
                // The loop stops only on exact equality, so _Last must lie a whole number of
                // 28-byte steps past _First. For three records, the body runs three times and both
                // cursors end 84 bytes on.
                target += 28;
                source += 28;
            }
            while (source != (byte*)_Last);
            // target now points one record past the last one written, so a three-record copy
            // returns _Dest plus 84 bytes.
            _Dest = (clustermass*)target;
        }

        return _Dest;
    }

    /// <summary>
    /// Forwards to the UninitializedCopyClusterMasses overload that takes no 0 argument, with a
    /// fresh non-scalar tag. The allocator pointer is passed on unchanged and its result is
    /// returned as is.
    /// </summary>
    internal static unsafe clustermass* MoveClusterMassWithAllocator(clustermass* _First, clustermass* _Last, clustermass* _Dest, std.allocator<clustermass>* _Al)
    {
        return UninitializedCopyClusterMasses(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
    }

    /// <summary>
    /// An identity function, like RewrapClusterMass: a raw pointer is passed through unchanged, so
    /// it can serve as its own iterator.
    /// </summary>
    internal static unsafe clustermass* UnwrapClusterMass(clustermass* _Arg)
    {
        return _Arg;
    }

    internal static unsafe clustermass* RewrapClusterMass(clustermass* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same per-record copy as MoveClusterMassRange. The records are 28 bytes, the nested part at
    /// offset 4 goes through CopyClusterVector, and the end of the written range is returned.
    /// </summary>
    internal static unsafe clustermass* CopyClusterMassRange(clustermass* _First, clustermass* _Last, clustermass* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Same empty-range guard as MoveClusterMassRange. The do-while would otherwise touch the
        // record at _First even when _First equals _Last.
        if (_First != _Last)
        {
            byte* source = (byte*)_First;
            byte* target = (byte*)_Dest;
            do
            {
                *(int*)target = *(int*)source;
                // As in MoveClusterMassRange, bytes 26 and 27 of each target record are left
                // untouched, and only the nested part at 4 to 19 goes through a helper.
                CopyClusterVector((std.vector<cluster>*)(target + 4), (std.vector<cluster>*)(source + 4));
                *(int*)(target + 20) = *(int*)(source + 20);
                *(target + 24) = *(source + 24);
                *(target + 25) = *(source + 25);
                // Both cursors advance together, so the target range grows exactly as far as the
                // source range is walked.
                target += 28;
                source += 28;
            }
            while (source != (byte*)_Last);
            // The returned end is _Dest plus 28 bytes per copied record. An empty range returns
            // _Dest unchanged.
            _Dest = (clustermass*)target;
        }

        return _Dest;
    }

    /// <summary>
    /// The source range is given as vector const iterators rather than raw pointers. They go
    /// straight to UninitializedCopySimplePairs with a non-scalar tag, and that call's result is
    /// returned.
    /// </summary>
    internal static unsafe simplesimplepair* MoveSimplePairs(std._Vector_const_iterator<simplesimplepair> _First, std._Vector_const_iterator<simplesimplepair> _Last, simplesimplepair* _Dest, std.allocator<simplesimplepair>* _Al)
    {
        return UninitializedCopySimplePairs(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe simplesimplepair* UnwrapSimplePair(simplesimplepair* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator argument is never read. The copy is made directly in the slot at _Ptr.
    /// </summary>
    internal static unsafe void ConstructSimplePair(std.allocator<simplesimplepair>* allocator, simplesimplepair* _Ptr, simplesimplepair* _Val)
    {
        bool constructed = false;
        // The flag is set only after construction returns. If CopySimplePair throws, the finally
        // block hands the target slot, which its caller owns, to the placement delete, which frees
        // nothing.
        try
        {
            // A null slot skips the copy but still reaches the flag, so the finally block does
            // nothing for it.
            if (_Ptr != null)
            {
                CopySimplePair(_Ptr, _Val);
            }
            // Reached only when CopySimplePair returns normally. An exception skips it and leaves
            // the flag false.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // The finally block does not catch anything, so an exception from the copy still
                // propagates to the caller after this call.
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe simplesimplepair* RewrapSimplePair(simplesimplepair* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always returns a non-scalar tag, which matches the tag parameter of MoveSimplePairRange
    /// rather than a memmove-based path.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag SimplePairIteratorTag(simplesimplepair* first, simplesimplepair* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// A simple pair is 60 bytes. It holds two 28-byte halves laid out like a cluster mass, at
    /// offsets 0 and 28, followed by a float at offset 56. Each nested part goes through
    /// CopyClusterVector. For example, the second nested part sits at 28 + 4 = 32.
    /// </summary>
    internal static unsafe simplesimplepair* MoveSimplePairRange(simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // The empty-range guard is needed here for the same reason as in the other do-while loops.
        if (_First != _Last)
        {
            // Each 60-byte record is laid out like this: the first half at 0 to 25, the second
            // half at 28 to 53, and the float at 56. Bytes 26, 27, 54 and 55 are not written.
            byte* source = (byte*)_First;
            byte* target = (byte*)_Dest;
            do
            {
                *(int*)target = *(int*)source;
                CopyClusterVector((std.vector<cluster>*)(target + 4), (std.vector<cluster>*)(source + 4));
                *(int*)(target + 20) = *(int*)(source + 20);
                *(target + 24) = *(source + 24);
                *(target + 25) = *(source + 25);
                *(int*)(target + 28) = *(int*)(source + 28);
                // The second half mirrors the first, shifted by 28 bytes. Its int is at 28, its
                // nested part at 32 to 47, another int at 48, and two single bytes at 52 and 53.
                CopyClusterVector((std.vector<cluster>*)(target + 32), (std.vector<cluster>*)(source + 32));
                *(int*)(target + 48) = *(int*)(source + 48);
                *(target + 52) = *(source + 52);
                *(target + 53) = *(source + 53);
                *(float*)(target + 56) = *(float*)(source + 56);
                // For two records, _Last must be _First plus 120 bytes for the loop to end. Any
                // other distance is not a multiple of 60 and never matches.
                target += 60;
                source += 60;
            }
            while (source != (byte*)_Last);
            // One past the last written pair, so the result is _Dest plus 60 bytes per record.
            _Dest = (simplesimplepair*)target;
        }

        return _Dest;
    }

    internal static unsafe std.basic_string<sbyte>* UnwrapStringPtr(std.basic_string<sbyte>* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is unused. Only the target slot and the source string are read.
    /// </summary>
    internal static unsafe void ConstructString(std.allocator<std.basic_string<sbyte>>* allocator, std.basic_string<sbyte>* _Ptr, std.basic_string<sbyte>* _Val)
    {
        bool constructed = false;
        try
        {
            // Capacity 15 at offset 20, length 0 at offset 16 and a zero first character form a
            // valid empty string in the 16-byte inline buffer. AssignString therefore starts from
            // a known state rather than from the slot's old bytes.
            if (_Ptr != null)
            {
                *(int*)((byte*)_Ptr + 20) = 15;
                *(int*)((byte*)_Ptr + 16) = 0;
                *(sbyte*)_Ptr = 0;
                // Position 0 with a count of uint.MaxValue requests the whole of _Val. As with the
                // standard assign(str, pos, count), a count running past the end is cut to the
                // remaining length.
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

    internal static unsafe std.basic_string<sbyte>* RewrapStringPtr(std.basic_string<sbyte>* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards the const-iterator range with a non-scalar tag to UninitializedCopyInts and returns
    /// that call's result.
    /// </summary>
    internal static unsafe int* MoveInts(std._Vector_const_iterator<int> _First, std._Vector_const_iterator<int> _Last, int* _Dest, std.allocator<int>* _Al)
    {
        return UninitializedCopyInts(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe int* UnwrapIntPtr(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// A single int store does the copy. The try/finally keeps the same shape as the other
    /// Construct helpers.
    /// </summary>
    internal static unsafe void ConstructInt(std.allocator<int>* allocator, int* _Ptr, int* _Val)
    {
        bool constructed = false;
        try
        {
            // A null _Ptr stores nothing, and the flag is still set.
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

    internal static unsafe int* RewrapIntPtr(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The scalar tag matches the parameter of MoveIntRange, which copies ints as raw bytes with
    /// memmove.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag IntIteratorTag(int* first, int* last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal static unsafe int* MoveIntRange(int* _First, int* _Last, int* _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        // The byte distance shifted right by 2 gives the element count, and times 4 gives bytes
        // again. For 5 ints, 20 >> 2 = 5 and 5 * 4 = 20. A gap that is not a multiple of 4 rounds
        // down, so 22 bytes gives 20. The cast to uint requires _Last not to lie before _First.
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
        // memmove copies correctly even when the source and destination ranges overlap.
        memmove(_Dest, _First, byteCount);
        // An empty range moves 0 bytes and returns _Dest unchanged. Otherwise the result is one
        // past the last int written.
        return (int*)((byte*)_Dest + byteCount);
    }

    internal static unsafe float* UnwrapFloatPtr(float* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same one-value copy as ConstructInt, with the same null-slot handling.
    /// </summary>
    internal static unsafe void ConstructFloat(std.allocator<float>* allocator, float* _Ptr, float* _Val)
    {
        bool constructed = false;
        try
        {
            // A null _Ptr writes nothing and still counts as constructed.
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

    internal static unsafe float* RewrapFloatPtr(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe datapoint* UnwrapDataPoint(datapoint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe datapoint* RewrapDataPoint(datapoint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe framedata* UnwrapFrameData(framedata* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs a frame through CopyClusterMassVector. If that call throws before the flag
    /// is set, the target goes to the placement delete, which frees nothing.
    /// </summary>
    internal static unsafe void ConstructFrameData(std.allocator<framedata>* allocator, framedata* _Ptr, framedata* _Val)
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

    internal static unsafe framedata* RewrapFrameData(framedata* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// CopyLcr does all the field work. The surrounding flag and finally follow the same pattern as
    /// ConstructSimplePair.
    /// </summary>
    internal static unsafe void ConstructLcr(std.allocator<LCR>* allocator, LCR* _Ptr, LCR* _Val)
    {
        bool constructed = false;
        try
        {
            // A null _Ptr skips CopyLcr, and nothing is released afterwards.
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

    internal static unsafe LCR* UnwrapLcr(LCR* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// A non-scalar tag, matching the parameter of MoveLcrRange and DestroyLcrs.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag LcrIteratorTag(LCR* first, LCR* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// LCR records are 120 bytes apart. The part at offset 0 goes through MoveClusterMassVector and
    /// the part at offset 20 goes through CopyClusterVector. Every other field is copied directly
    /// at its own width.
    /// </summary>
    internal static unsafe LCR* MoveLcrRange(LCR* _First, LCR* _Last, LCR* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Empty-range guard for the do-while. _Last must lie a whole number of 120-byte steps past
        // _First.
        if (_First != _Last)
        {
            byte* source = (byte*)_First;
            byte* target = (byte*)_Dest;
            do
            {
                // The leading part at 0 to 15 is moved through MoveClusterMassVector rather than
                // copied. Whatever that call does to the source part happens before the rest of
                // the record is read.
                MoveClusterMassVector((std.vector<clustermass>*)target, (std.vector<clustermass>*)source);
                *(target + 16) = *(source + 16);
                // Every field after this call is a flat int, float or byte copy.
                CopyClusterVector((std.vector<cluster>*)(target + 20), (std.vector<cluster>*)(source + 20));
                *(float*)(target + 36) = *(float*)(source + 36);
                *(int*)(target + 40) = *(int*)(source + 40);
                *(int*)(target + 44) = *(int*)(source + 44);
                *(int*)(target + 48) = *(int*)(source + 48);
                *(int*)(target + 52) = *(int*)(source + 52);
                *(int*)(target + 56) = *(int*)(source + 56);
                *(int*)(target + 60) = *(int*)(source + 60);
                *(int*)(target + 64) = *(int*)(source + 64);
                *(int*)(target + 68) = *(int*)(source + 68);
                *(target + 72) = *(source + 72);
                *(target + 73) = *(source + 73);
                *(int*)(target + 76) = *(int*)(source + 76);
                *(int*)(target + 80) = *(int*)(source + 80);
                *(int*)(target + 84) = *(int*)(source + 84);
                *(int*)(target + 88) = *(int*)(source + 88);
                *(target + 92) = *(source + 92);
                *(int*)(target + 96) = *(int*)(source + 96);
                *(int*)(target + 100) = *(int*)(source + 100);
                *(int*)(target + 104) = *(int*)(source + 104);
                *(int*)(target + 108) = *(int*)(source + 108);
                *(int*)(target + 112) = *(int*)(source + 112);
                *(target + 116) = *(source + 116);
                *(target + 117) = *(source + 117);
                // Bytes 17 to 19, 74 and 75, 93 to 95, and 118 and 119 are never copied. Their
                // target values stay as they were.
                target += 120;
                source += 120;
            }
            while (source != (byte*)_Last);
            // One past the last written LCR, which is _Dest plus 120 bytes per record.
            _Dest = (LCR*)target;
        }

        return _Dest;
    }

    internal static unsafe deathsimple* MoveDeathSimples(std._Vector_const_iterator<deathsimple> _First, std._Vector_const_iterator<deathsimple> _Last, deathsimple* _Dest, std.allocator<deathsimple>* _Al)
    {
        // Forwards the const-iterator source range to UninitializedCopyDeathSimples with a
        // non-scalar tag and returns that call's result.
        return UninitializedCopyDeathSimples(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe deathsimple* UnwrapDeathSimple(deathsimple* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is unused. CopyDeathSimple builds the record in place at _Ptr.
    /// </summary>
    internal static unsafe void ConstructDeathSimple(std.allocator<deathsimple>* allocator, deathsimple* _Ptr, deathsimple* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                // If this throws, the flag stays false and the finally block runs before the
                // exception leaves.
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

    internal static unsafe deathsimple* RewrapDeathSimple(deathsimple* _Arg)
    {
        return _Arg;
    }

    internal static unsafe collision* UnwrapCollision(collision* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is unused. The record at _Ptr is filled by a vector copy, not a field-by-field
    /// copy.
    /// </summary>
    internal static unsafe void ConstructCollision(std.allocator<collision>* allocator, collision* _Ptr, collision* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                // The record is treated as a simplesimplepair vector starting at offset 0, and
                // that vector is copied through CopySimplePairVector.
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

    internal static unsafe collision* RewrapCollision(collision* _Arg)
    {
        return _Arg;
    }

    internal static unsafe separation* UnwrapSeparation(separation* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructSeparation(std.allocator<separation>* allocator, separation* _Ptr, separation* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                // The same call as in ConstructCollision. Only the cast type of the slot differs.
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

    internal static unsafe separation* RewrapSeparation(separation* _Arg)
    {
        return _Arg;
    }

    internal static unsafe deathsimpleLCRpair* UnwrapDeathSimpleLcrPair(deathsimpleLCRpair* _Arg)
    {
        return _Arg;
    }

    internal static unsafe deathsimpleLCRpair* RewrapDeathSimpleLcrPair(deathsimpleLCRpair* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.allocator<point>* left, std.allocator<point>* right)
    {
        // The result depends on neither argument, so every pair of point allocators compares
        // equal.
        return true;
    }

    /// <summary>
    /// The body is empty, so no per-element teardown runs for points.
    /// </summary>
    internal static unsafe void DestroyPoints(point* _First, point* _Last, std.allocator<point>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void DestroyClusters(cluster* _First, cluster* _Last, std.allocator<cluster>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // An empty range skips the loop. A non-empty one must end exactly on a 36-byte step.
        if (_First != _Last)
        {
            byte* item = (byte*)_First;
            do
            {
                // Each cluster is 36 bytes and holds a vector at offset 12. It is stored as three
                // 32-bit pointers: first at 12, last at 16 and end of storage at 20.
                byte* members = item + 12;
                // A zero first pointer means there is no buffer, so OrphanAll and the delete are
                // both skipped.
                if (*(int*)members != 0)
                {
                    OrphanAll((std._Container_base0*)members);
                    // Only the buffer that first points to is freed. The elements inside it get no
                    // separate teardown, in line with the empty DestroyPoints.
                    delete((void*)*(int*)members);
                }
                *(int*)members = 0;
                *(int*)(members + 4) = 0;
                *(int*)(members + 8) = 0;
                // All three pointers are cleared before the 36-byte step. A second pass over the
                // same range therefore finds first equal to 0 and frees nothing again.
                item += 36;
            }
            while (item != (byte*)_Last);
        }
    }

    /// <summary>
    /// Cluster masses are released one by one through DestroyClusterMass, stepping 28 bytes at a
    /// time. An empty range does nothing.
    /// </summary>
    internal static unsafe void DestroyClusterMasses(clustermass* _First, clustermass* _Last, std.allocator<clustermass>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Without this guard the do-while would call DestroyClusterMass once on an empty range.
        if (_First != _Last)
        {
            do
            {
                DestroyClusterMass(_First);
                _First = (clustermass*)((byte*)_First + 28);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe void DestroyInts(int* _First, int* _Last, std.allocator<int>* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// A scalar tag, matching MoveFloatRange, which copies floats with memmove.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag FloatIteratorTag(float* first, float* last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal static unsafe float* MoveFloatRange(float* _First, float* _Last, float* _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        // The same rounding as MoveIntRange: byte distance >> 2 gives the count of 4-byte floats,
        // and times 4 gives bytes again.
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
        memmove(_Dest, _First, byteCount);
        // An empty range returns _Dest. Otherwise the result is one past the last float written.
        return (float*)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// A non-scalar tag for datapoints, even though DestroyDataPoints does no per-element work.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag DataPointIteratorTag(datapoint* first, datapoint* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag FrameDataIteratorTag(framedata* first, framedata* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Frame records are 16 bytes apart, and each one is moved whole through MoveClusterMassVector.
    /// The returned pointer is one past the last written frame.
    /// </summary>
    internal static unsafe framedata* MoveFrameDataRange(framedata* _First, framedata* _Last, framedata* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Empty-range guard. _Last must be a whole number of 16-byte steps past _First.
        if (_First != _Last)
        {
            do
            {
                // Each frame's vector is moved, not copied, and _Dest and _First then advance in
                // step.
                MoveClusterMassVector((std.vector<clustermass>*)_Dest, (std.vector<clustermass>*)_First);
                _Dest = (framedata*)((byte*)_Dest + 16);
                _First = (framedata*)((byte*)_First + 16);
            }
            while (_First != _Last);
        }

        return _Dest;
    }

    /// <summary>
    /// LCRs are released through DestroyLcr, 120 bytes at a time. An empty range does nothing.
    /// </summary>
    internal static unsafe void DestroyLcrs(LCR* _First, LCR* _Last, std.allocator<LCR>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Without the guard, DestroyLcr would run once on the record at _First even for an empty
        // range.
        if (_First != _Last)
        {
            do
            {
                DestroyLcr(_First);
                _First = (LCR*)((byte*)_First + 120);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// The 0 argument and the non-scalar tag select the element-by-element copy in
    /// UninitializedCopyPoints.
    /// </summary>
    internal static unsafe point* CopyPoints(point* _First, point* _Last, point* _Dest, std.allocator<point>* _Al)
    {
        return UninitializedCopyPoints(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe cluster* CopyClusters(cluster* _First, cluster* _Last, cluster* _Dest, std.allocator<cluster>* _Al)
    {
        // The same dispatch as CopyPoints: the 0 argument and a non-scalar tag.
        return UninitializedCopyClusters(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe clustermass* CopyClusterMasses(clustermass* _First, clustermass* _Last, clustermass* _Dest, std.allocator<clustermass>* _Al)
    {
        return UninitializedCopyClusterMasses(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe simplesimplepair* CopySimplePairs(simplesimplepair* _First, simplesimplepair* _Last, simplesimplepair* _Dest, std.allocator<simplesimplepair>* _Al)
    {
        return UninitializedCopySimplePairs(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe std.basic_string<sbyte>* CopyStrings(std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.basic_string<sbyte>* _Dest, std.allocator<std.basic_string<sbyte>>* _Al)
    {
        // Strings also take the element-by-element path, which can build each one in the way
        // ConstructString does.
        return UninitializedCopyStrings(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag StringIteratorTag(std.basic_string<sbyte>* first, std.basic_string<sbyte>* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe void DestroyStrings(std.basic_string<sbyte>* _First, std.basic_string<sbyte>* _Last, std.allocator<std.basic_string<sbyte>>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First != _Last)
        {
            byte* item = (byte*)_First;
            do
            {
                // A capacity of 16 or more at offset 20 means the characters live in a heap buffer
                // whose pointer is at offset 0. At 15 or less they sit inline and nothing is
                // freed. For example, capacity 31 frees the buffer and capacity 15 does not.
                if (16u <= *(uint*)(item + 20))
                {
                    delete((void*)*(int*)item);
                }
                *(int*)(item + 20) = 15;
                *(int*)(item + 16) = 0;
                *(sbyte*)item = 0;
                // After the reset each slot is an empty inline string, the same state
                // ConstructString sets before assigning. The cursor then steps one 28-byte string.
                item += 28;
            }
            while (item != (byte*)_Last);
        }
    }

    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest, std.allocator<int>* _Al)
    {
        // The same byte count as MoveIntRange. For 4 ints, 16 >> 2 = 4 and 4 * 4 = 16 bytes.
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
        // memmove returns its destination, so adding byteCount gives one past the last copied int.
        return (int*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal static unsafe float* CopyFloats(float* _First, float* _Last, float* _Dest, std.allocator<float>* _Al)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
        // The same computation as CopyInts, applied to 4-byte floats.
        return (float*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// The body is empty: no teardown runs for floats.
    /// </summary>
    internal static unsafe void DestroyFloats(float* _First, float* _Last, std.allocator<float>* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe datapoint* CopyDataPoints(datapoint* _First, datapoint* _Last, datapoint* _Dest, std.allocator<datapoint>* _Al)
    {
        return UninitializedCopyDataPoints(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    /// <summary>
    /// The body is empty, so datapoints get no per-element teardown.
    /// </summary>
    internal static unsafe void DestroyDataPoints(datapoint* _First, datapoint* _Last, std.allocator<datapoint>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe framedata* CopyFrameData(framedata* _First, framedata* _Last, framedata* _Dest, std.allocator<framedata>* _Al)
    {
        // The same 0-argument, non-scalar dispatch as the other Copy helpers.
        return UninitializedCopyFrameData(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    /// <summary>
    /// Tears down three levels inline. Frames are 16 bytes with a vector at 0, masses are 28 bytes
    /// with a vector at 4, and clusters are 36 bytes with a vector at 12.
    /// </summary>
    internal static unsafe void DestroyFrameData(framedata* _First, framedata* _Last, std.allocator<framedata>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First != _Last)
        {
            byte* frame = (byte*)_First;
            do
            {
                // A zero first pointer means the frame has no mass buffer. The three pointers are
                // still cleared below.
                if (*(int*)frame != 0)
                {
                    OrphanAll((std._Container_base0*)frame);
                    // The walk runs from first to last, not to end of storage, so only stored
                    // masses are torn down. Unused capacity is released with the buffer alone.
                    byte* massEnd = (byte*)*(int*)(frame + 4);
                    byte* mass = (byte*)*(int*)frame;
                    while (mass != massEnd)
                    {
                        // Each mass's nested vector sits at offset 4 and uses the same first, last
                        // and end triple.
                        byte* clusters = mass + 4;
                        if (*(int*)clusters != 0)
                        {
                            OrphanAll((std._Container_base0*)clusters);
                            byte* clusterEnd = (byte*)*(int*)(clusters + 4);
                            byte* item = (byte*)*(int*)clusters;
                            while (item != clusterEnd)
                            {
                                // The same per-cluster release as DestroyClusters. The member
                                // buffer is freed and its three pointers are zeroed.
                                byte* members = item + 12;
                                if (*(int*)members != 0)
                                {
                                    OrphanAll((std._Container_base0*)members);
                                    delete((void*)*(int*)members);
                                }
                                *(int*)members = 0;
                                *(int*)(members + 4) = 0;
                                *(int*)(members + 8) = 0;
                                item += 36;
                            }
                            // A cluster buffer is deleted only after every cluster in it has been
                            // cleared, so the innermost level is always released first.
                            delete((void*)*(int*)clusters);
                        }
                        *(int*)clusters = 0;
                        *(int*)(clusters + 4) = 0;
                        *(int*)(clusters + 8) = 0;
                        // The mass's vector pointers were zeroed just above. The step then moves
                        // one 28-byte mass.
                        mass += 28;
                    }
                    // The frame's own buffer is freed last, after all its masses.
                    delete((void*)*(int*)frame);
                }
                *(int*)frame = 0;
                *(int*)(frame + 4) = 0;
                *(int*)(frame + 8) = 0;
                // Bytes 12 to 15 of each frame are never touched. Only the three pointers at 0, 4
                // and 8 are reset.
                frame += 16;
            }
            while (frame != (byte*)_Last);
        }
    }

    internal static unsafe LCR* CopyLcrs(LCR* _First, LCR* _Last, LCR* _Dest, std.allocator<LCR>* _Al)
    {
        // The same dispatch as CopyPoints, handing 120-byte LCRs to UninitializedCopyLcrs.
        return UninitializedCopyLcrs(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe deathsimple* CopyDeathSimples(deathsimple* _First, deathsimple* _Last, deathsimple* _Dest, std.allocator<deathsimple>* _Al)
    {
        // The same dispatch, for deathsimple records.
        return UninitializedCopyDeathSimples(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag DeathSimpleIteratorTag(deathsimple* first, deathsimple* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Death records are 32 bytes apart. Only the leading part, which has the cluster-mass layout,
    /// needs teardown through DestroyClusterMass.
    /// </summary>
    internal static unsafe void DestroyDeathSimples(deathsimple* _First, deathsimple* _Last, std.allocator<deathsimple>* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First != _Last)
        {
            do
            {
                DestroyClusterMass((clustermass*)_First);
                // The step is 32 bytes, not 28, so records larger than a cluster mass are walked
                // correctly even though only their first 28 bytes are torn down.
                _First = (deathsimple*)((byte*)_First + 32);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe collision* CopyCollisions(collision* _First, collision* _Last, collision* _Dest, std.allocator<collision>* _Al)
    {
        // The same 0-argument, non-scalar dispatch, for collisions.
        return UninitializedCopyCollisions(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag CollisionIteratorTag(collision* first, collision* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe separation* CopySeparations(separation* _First, separation* _Last, separation* _Dest, std.allocator<separation>* _Al)
    {
        // The same dispatch, for separations.
        return UninitializedCopySeparations(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag SeparationIteratorTag(separation* first, separation* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe deathsimpleLCRpair* CopyDeathSimpleLcrPairs(deathsimpleLCRpair* _First, deathsimpleLCRpair* _Last, deathsimpleLCRpair* _Dest, std.allocator<deathsimpleLCRpair>* _Al)
    {
        // The same dispatch, for deathsimpleLCRpair records.
        return UninitializedCopyDeathSimpleLcrPairs(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag DeathSimpleLcrPairIteratorTag(deathsimpleLCRpair* first, deathsimpleLCRpair* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// The same as ConstructSimplePair, without the allocator parameter.
    /// </summary>
    internal static unsafe void ConstructSimplePairInPlace(simplesimplepair* _Ptr, simplesimplepair* _Val)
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
    /// The same reset to an empty inline string followed by a whole-string AssignString as in
    /// ConstructString.
    /// </summary>
    internal static unsafe void ConstructStringInPlace(std.basic_string<sbyte>* _Ptr, std.basic_string<sbyte>* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)((byte*)_Ptr + 20) = 15;
                *(int*)((byte*)_Ptr + 16) = 0;
                *(sbyte*)_Ptr = 0;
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

    /// <summary>
    /// The same single int store as ConstructInt, without the allocator.
    /// </summary>
    internal static unsafe void ConstructIntInPlace(int* _Ptr, int* _Val)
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
    /// The body is empty, so the int at _Ptr keeps whatever value the slot already held.
    /// </summary>
    internal static unsafe void ConstructIntDefault(int* _Ptr)
    {
    }

    /// <summary>
    /// The same as ConstructFloat, without the allocator.
    /// </summary>
    internal static unsafe void ConstructFloatInPlace(float* _Ptr, float* _Val)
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
    /// The same vector copy as ConstructFrameData, without the allocator.
    /// </summary>
    internal static unsafe void ConstructFrameDataInPlace(framedata* _Ptr, framedata* _Val)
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

    /// <summary>
    /// The same as ConstructLcr, without the allocator. CopyLcr fills the slot.
    /// </summary>
    internal static unsafe void ConstructLcrInPlace(LCR* _Ptr, LCR* _Val)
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
    /// The same as ConstructDeathSimple, without the allocator.
    /// </summary>
    internal static unsafe void ConstructDeathSimpleInPlace(deathsimple* _Ptr, deathsimple* _Val)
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
    /// The same vector copy as ConstructCollision, without the allocator.
    /// </summary>
    internal static unsafe void ConstructCollisionInPlace(collision* _Ptr, collision* _Val)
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
    /// The same vector copy as ConstructSeparation, without the allocator.
    /// </summary>
    internal static unsafe void ConstructSeparationInPlace(separation* _Ptr, separation* _Val)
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
    /// Copies source into target through CopyClusterMassVector and returns target so the call can
    /// be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe framedata* CopyConstructFrameData(framedata* target, framedata* source)
    {
        CopyClusterMassVector((std.vector<clustermass>*)target, (std.vector<clustermass>*)source);
        return target;
    }

    /// <summary>
    /// Reads the element pointer stored at offset 0 of the iterator. An iterator into an empty
    /// vector may yield null.
    /// </summary>
    internal static unsafe int* GetIntIteratorPointer(std._Vector_iterator<int>* iterator)
    {
        return (int*)*(int*)iterator;
    }

    internal static unsafe float* GetFloatIteratorPointer(std._Vector_iterator<float>* iterator)
    {
        // The pointer is read as a 32-bit int, as with every pointer-sized field in this file, so
        // this depends on 4-byte pointers.
        return (float*)*(int*)iterator;
    }

    /// <summary>
    /// Moves the iterator back by _Off LCRs of 120 bytes each. An _Off of 2 subtracts 240 bytes,
    /// and a negative _Off moves it forward.
    /// </summary>
    internal static unsafe std._Vector_iterator<LCR>* SubtractFromIterator(std._Vector_iterator<LCR>* iterator, int _Off)
    {
        *(int*)iterator = *(int*)iterator + _Off * -120;
        // The iterator is changed in place and the same pointer is returned, so the call can be
        // chained.
        return iterator;
    }
}
