/*
 * Declares opaque value types that carry only a fixed byte size and no fields, so that pointers to
 * them step over whole records while their contents are read and written by byte offset, as the
 * storage tests do. The types in the std namespace mirror standard-library containers, iterators
 * and tags at matching sizes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct point { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct datapoint { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct cluster { }

/// <summary>
/// In the storage tests this record holds an int at 0, a vector of 36-byte clusters at 4, an int at
/// 20 and single bytes at 24 and 25.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct clustermass { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct framedata { }

[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct simplesimplepair { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct collision { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct separation { }

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct deathsimple { }

[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct LCR { }

[StructLayout(LayoutKind.Sequential, Size = 152)]
internal struct deathsimpleLCRpair { }

namespace std {

	/// <summary>
	/// The first three 32-bit ints hold the begin, end and capacity-end addresses. All three are
	/// zero once the vector is destroyed or emptied.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector<T> { }

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct basic_string<T> { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Vector_iterator<T> { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Vector_const_iterator<T> { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct allocator<T> { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Container_base0 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Nonscalar_ptr_iterator_tag { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Scalar_ptr_iterator_tag { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct cb { }
}
