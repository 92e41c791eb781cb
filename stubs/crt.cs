// Stand-in for the C runtime's allocator and memmove (through a copy, since Mono's
// Buffer.MemoryCopy does not allow overlap). The records keep their pointers as 32-bit
// ints, so blocks come from one region reserved below 2 GB; a deleted block is kept for reuse by
// the next request of the same size.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1 {

	const long RegionAddress = 0x10000000;
	const long RegionSize = 0x40000000;
	static long regionUsed;
	static readonly Dictionary<uint, Stack<IntPtr>> freeBlocks = new Dictionary<uint, Stack<IntPtr>>();

	[DllImport("libc", SetLastError = true)]
	static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	static readonly IntPtr region = ReserveRegion();

	static IntPtr ReserveRegion() {
		const int PROT_READ_WRITE = 0x3;
		const int MAP_PRIVATE_ANONYMOUS = 0x22;
		const int MAP_NORESERVE = 0x4000;
		const int MAP_FIXED_NOREPLACE = 0x100000;
		IntPtr address = mmap((IntPtr)RegionAddress, (UIntPtr)(ulong)RegionSize, PROT_READ_WRITE,
			MAP_PRIVATE_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
		if ((long)address != RegionAddress) {
			throw new OutOfMemoryException("cannot reserve the record heap below 2 GB (errno " + Marshal.GetLastWin32Error() + ")");
		}
		return address;
	}

	internal static unsafe void* @new(uint size) {
		uint blockSize = (size + 15u) & ~7u;
		lock (freeBlocks) {
			Stack<IntPtr> free;
			byte* block;
			if (freeBlocks.TryGetValue(blockSize, out free) && free.Count > 0) {
				block = (byte*)free.Pop();
			} else {
				if (regionUsed + blockSize > RegionSize) {
					throw new OutOfMemoryException();
				}
				block = (byte*)region + regionUsed;
				regionUsed = regionUsed + blockSize;
				*(uint*)block = blockSize;
			}
			return block + 8;
		}
	}

	internal static unsafe void delete(void* block) {
		if (block == null) {
			return;
		}
		byte* start = (byte*)block - 8;
		lock (freeBlocks) {
			Stack<IntPtr> free;
			if (!freeBlocks.TryGetValue(*(uint*)start, out free)) {
				free = new Stack<IntPtr>();
				freeBlocks[*(uint*)start] = free;
			}
			free.Push((IntPtr)start);
		}
	}

	internal static unsafe void delete(void* block, void* place) {
	}

	internal static unsafe void* memmove(void* destination, void* source, uint count) {
		if (count == 0) {
			return destination;
		}
		byte[] bytes = new byte[count];
		Marshal.Copy((IntPtr)source, bytes, 0, (int)count);
		Marshal.Copy(bytes, 0, (IntPtr)destination, (int)count);
		return destination;
	}
}
