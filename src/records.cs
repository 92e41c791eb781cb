using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct point { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct datapoint { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct cluster { }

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

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hh { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hi { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hj { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hk { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hn { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hp { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hr { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hs { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ht { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hu { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hv { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hy { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hz { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ia { }

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct bt { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gm { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gn { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct go { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gq { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gr { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gt { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gy { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gz { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct hc { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct he { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ib { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ie { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ih { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ij { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct il { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct io { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct iq { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct it { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct iv { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ix { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct iz { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct jb { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct jd { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct jf { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Container_base0 { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Nonscalar_ptr_iterator_tag { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Scalar_ptr_iterator_tag { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct cb { }
}
