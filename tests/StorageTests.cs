/*
 * Exercises the record range helpers (copy, move, destroy, string assignment and construction) on
 * raw blocks from Module1.@new, with each record laid out by hand at byte offsets. A deep copy is
 * shown by destroying the source and then scribbling over freshly allocated blocks. @new hands out
 * the most recently deleted block of the same rounded size, so a copy that shared a buffer with
 * the source would read 0xFF.
 */
using System;
using Xunit;

public unsafe class StorageTests {

	/// <summary>
	/// Writes the three 32-bit header words so that begin points at a new buffer and both end and
	/// capacity-end point past its last element, making the vector full.
	/// </summary>
	static byte* Vector(byte* vector, int count, int stride) {
		byte* buffer = (byte*)Module1.@new((uint)(count * stride));
		*(int*)vector = (int)buffer;
		*(int*)(vector + 4) = (int)(buffer + count * stride);
		*(int*)(vector + 8) = (int)(buffer + count * stride);
		return buffer;
	}

	/// <summary>
	/// Builds a 28-byte cluster mass with two clusters. Each cluster's nine ints first get tag *
	/// 100 + c * 10 + field, for example 142 for tag 1, cluster 1, field 32. The point vector at
	/// offset 12 then overwrites offsets 12 to 27, and its four ints get tag * 1000 + c * 10 + i.
	/// </summary>
	static void Mass(byte* mass, int tag) {
		*(int*)mass = tag;
		*(int*)(mass + 20) = tag + 1;
		mass[24] = 24;
		mass[25] = 25;
		byte* clusters = Vector(mass + 4, 2, 36);
		for (int c = 0; c < 2; c++) {
			byte* cluster = clusters + 36 * c;
			for (int field = 0; field < 36; field += 4) {
				*(int*)(cluster + field) = tag * 100 + c * 10 + field;
			}
			int* points = (int*)Vector(cluster + 12, 2, 8);
			for (int i = 0; i < 4; i++) {
				points[i] = tag * 1000 + c * 10 + i;
			}
		}
	}

	/// <summary>
	/// Only offsets 0, 4, 8, 28 and 32 of each cluster are checked, because the point vector
	/// occupies 12 to 27. The 72 and 16 byte spans are two 36-byte clusters and two 8-byte points.
	/// </summary>
	static void CheckMass(byte* mass, int tag) {
		Assert.Equal(tag, *(int*)mass);
		Assert.Equal(tag + 1, *(int*)(mass + 20));
		Assert.Equal(24, mass[24]);
		Assert.Equal(25, mass[25]);
		byte* clusters = (byte*)*(int*)(mass + 4);
		Assert.Equal(72, *(int*)(mass + 8) - *(int*)(mass + 4));
		for (int c = 0; c < 2; c++) {
			byte* cluster = clusters + 36 * c;
			foreach (int field in new[] { 0, 4, 8, 28, 32 }) {
				Assert.Equal(tag * 100 + c * 10 + field, *(int*)(cluster + field));
			}
			int* points = (int*)*(int*)(cluster + 12);
			Assert.Equal(16, *(int*)(cluster + 16) - *(int*)(cluster + 12));
			for (int i = 0; i < 4; i++) {
				Assert.Equal(tag * 1000 + c * 10 + i, points[i]);
			}
		}
	}

	static void Scribble(uint size, int count) {
		for (int n = 0; n < count; n++) {
			byte* block = (byte*)Module1.@new(size);
			for (int i = 0; i < size; i++) {
				block[i] = 0xFF;
			}
		}
	}

	static void AssertEmptyVector(byte* vector) {
		Assert.Equal(0, *(int*)vector);
		Assert.Equal(0, *(int*)(vector + 4));
		Assert.Equal(0, *(int*)(vector + 8));
	}

	[Fact]
	public void ClusterMassRangeCopyIsDeepAndOutlivesTheDestroyedSource() {
		// 56 bytes hold two 28-byte cluster masses.
		byte* source = (byte*)Module1.@new(56);
		Mass(source, 1);
		Mass(source + 28, 2);
		byte* copy = (byte*)Module1.@new(56);

		clustermass* end = Module1.CopyClusterMasses((clustermass*)source, (clustermass*)(source + 56), (clustermass*)copy, null);
		Assert.Equal((long)(copy + 56), (long)end);
		Assert.NotEqual(*(int*)(source + 4), *(int*)(copy + 4));

		Module1.DestroyClusterMasses((clustermass*)source, (clustermass*)(source + 56), null);
		AssertEmptyVector(source + 4);
		// Four 16-byte point buffers and two 72-byte cluster buffers were freed, and these calls
		// take them back and overwrite them.
		Scribble(16, 4);
		Scribble(72, 2);
		CheckMass(copy, 1);
		CheckMass(copy + 28, 2);
	}

	[Fact]
	public void LcrRangeCopyMoveAndDestroy() {
		byte* source = (byte*)Module1.@new(120);
		for (int i = 16; i < 120; i++) {
			source[i] = (byte)i;
		}
		// The LCR keeps a vector of one cluster mass at offset 0. A second mass is placed at 16 so
		// that its cluster vector lands at offset 20.
		Mass(Vector(source, 1, 28), 3);
		Mass(source - 4 + 20, 4);
		byte* copy = (byte*)Module1.@new(120);
		Module1.CopyLcrs((LCR*)source, (LCR*)(source + 120), (LCR*)copy, null);
		byte* moved = (byte*)Module1.@new(120);
		// Saved before the move so the test can check that the buffer address is handed over
		// rather than copied.
		int movedClusters = *(int*)copy;

		Assert.Equal((long)(moved + 120), (long)Module1.MoveLcrRange((LCR*)copy, (LCR*)(copy + 120), (LCR*)moved));
		AssertEmptyVector(copy);
		Assert.Equal(movedClusters, *(int*)moved);
		Assert.NotEqual(*(int*)source, movedClusters);
		Assert.NotEqual(*(int*)(source + 20), *(int*)(moved + 20));
		CheckMass((byte*)*(int*)moved, 3);
		CheckMass(moved - 4 + 20, 4);
		// These offsets lie outside both vector headers, so they must arrive byte for byte.
		foreach (int i in new[] { 16, 36, 40, 68, 72, 73, 76, 92, 96, 112, 116, 117 }) {
			Assert.Equal(source[i], moved[i]);
		}

		Module1.DestroyLcrs((LCR*)moved, (LCR*)(moved + 120), null);
		AssertEmptyVector(moved);
		AssertEmptyVector(moved + 20);
		Scribble(16, 8);
		Scribble(72, 4);
		Scribble(28, 2);
		CheckMass((byte*)*(int*)source, 3);
		CheckMass(source - 4 + 20, 4);
	}

	/// <summary>
	/// Strings shorter than 16 are stored inline in the first 16 bytes; longer ones get a heap
	/// buffer whose address sits at 0. The length is at 16 and the capacity at 20, with 15 for
	/// inline text.
	/// </summary>
	static void Text(byte* text, string value) {
		byte* characters = text;
		if (value.Length >= 16) {
			characters = (byte*)Module1.@new((uint)value.Length + 1);
			*(int*)text = (int)characters;
		}
		for (int i = 0; i < value.Length; i++) {
			characters[i] = (byte)value[i];
		}
		characters[value.Length] = 0;
		*(int*)(text + 16) = value.Length;
		*(int*)(text + 20) = value.Length < 16 ? 15 : value.Length;
	}

	static string Read(byte* text) {
		// The capacity decides where the characters live, and the terminator must sit at the
		// recorded length.
		byte* characters = *(uint*)(text + 20) >= 16 ? (byte*)*(int*)text : text;
		Assert.Equal(0, characters[*(int*)(text + 16)]);
		return new string((sbyte*)characters, 0, *(int*)(text + 16));
	}

	[Fact]
	public void TextCopyInlineAndHeapThenDestroy() {
		byte* source = (byte*)Module1.@new(56);
		Text(source, "short");
		Text(source + 28, "a text of twenty-one");
		byte* copy = (byte*)Module1.@new(56);
		// Filled with 0xFF so every field the copy leaves unwritten would show up.
		for (int i = 0; i < 56; i++) {
			copy[i] = 0xFF;
		}

		Assert.Equal((long)(copy + 56), (long)Module1.CopyStrings((std.basic_string<sbyte>*)source, (std.basic_string<sbyte>*)(source + 56), (std.basic_string<sbyte>*)copy, null));
		Assert.Equal("short", Read(copy));
		Assert.Equal(15, *(int*)(copy + 20));
		Assert.Equal("a text of twenty-one", Read(copy + 28));
		Assert.NotEqual(*(int*)(source + 28), *(int*)(copy + 28));

		byte* part = (byte*)Module1.@new(28);
		Text(part, "");
		// Taking 4 characters from index 2 of "a text of twenty-one" gives "text".
		Module1.AssignString((std.basic_string<sbyte>*)part, (std.basic_string<sbyte>*)(source + 28), 2u, 4u);
		Assert.Equal("text", Read(part));

		Module1.DestroyStrings((std.basic_string<sbyte>*)copy, (std.basic_string<sbyte>*)(copy + 56), null);
		Assert.Equal("", Read(copy));
		Assert.Equal("", Read(copy + 28));
		// Offset 48 is the second string's capacity, which returns to the inline 15 after
		// destruction.
		Assert.Equal(15, *(int*)(copy + 48));
		Assert.Equal("a text of twenty-one", Read(source + 28));

		byte* slots = (byte*)Module1.@new(56);
		byte* huge = (byte*)Module1.@new(28);
		*(int*)huge = (int)Module1.@new(600000001);
		*(int*)(huge + 16) = 600000000;
		*(int*)(huge + 20) = 600000000;
		// Copying a 600000000-character string needs a second block of that size, which does not
		// fit in the 0x40000000-byte region after the first, so @new throws.
		Assert.Throws<OutOfMemoryException>(() => Module1.ConstructString(null, (std.basic_string<sbyte>*)slots, (std.basic_string<sbyte>*)huge));
		// Had the failed construction deleted the destination slots, this request of the same size
		// would get that block back.
		Assert.NotEqual((long)slots, (long)Module1.@new(56));
	}

	[Fact]
	public void FrameDataCopyOutlivesTheDestroyedSource() {
		byte* source = (byte*)Module1.@new(32);
		Mass(Vector(source, 1, 28), 5);
		Mass(Vector(source + 16, 1, 28), 6);
		byte* copy = (byte*)Module1.@new(32);

		// Each 16-byte frame record holds a vector of one cluster mass at offset 0.
		Module1.CopyFrameData((framedata*)source, (framedata*)(source + 32), (framedata*)copy, null);
		Module1.DestroyFrameData((framedata*)source, (framedata*)(source + 32), null);
		AssertEmptyVector(source);
		AssertEmptyVector(source + 16);
		Scribble(28, 2);
		Scribble(72, 2);
		Scribble(16, 4);
		CheckMass((byte*)*(int*)copy, 5);
		CheckMass((byte*)*(int*)(copy + 16), 6);
	}

	[Fact]
	public void IntAndFloatRanges() {
		int* ints = (int*)Module1.@new(40);
		for (int i = 0; i < 5; i++) {
			ints[i] = i + 1;
		}
		std._Vector_const_iterator<int> first, last;
		*(int*)&first = (int)ints;
		*(int*)&last = (int)(ints + 5);
		// The iterators are single 32-bit addresses. Moving five ints to ints + 5 returns the end
		// of the destination, ints + 10.
		Assert.Equal((long)(ints + 10), (long)Module1.MoveInts(first, last, ints + 5, null));
		// An overlapping shift by one place must behave like memmove, and the expected array shows
		// the first five values intact at 1 to 5.
		Assert.Equal((long)(ints + 6), (long)Module1.MoveIntRange(ints, ints + 5, ints + 1));
		Assert.Equal(new[] { 1, 1, 2, 3, 4, 5, 2, 3, 4, 5 }, new[] { ints[0], ints[1], ints[2], ints[3], ints[4], ints[5], ints[6], ints[7], ints[8], ints[9] });

		float* floats = (float*)Module1.@new(16);
		floats[0] = 0.5f;
		floats[1] = 1.5f;
		floats[2] = 2.5f;
		Assert.Equal((long)(floats + 2), (long)Module1.MoveFloatRange(floats + 1, floats + 3, floats));
		Assert.Equal(new[] { 1.5f, 2.5f, 2.5f }, new[] { floats[0], floats[1], floats[2] });
		// An empty null range returns the destination as given.
		Assert.Equal(0L, (long)Module1.MoveIntRange(null, null, null));
	}
}
