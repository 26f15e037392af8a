/*
 * Declares opaque value types that only reserve a fixed number of bytes. Sequential layout with an
 * explicit Size makes each struct that many bytes long. Its one private field covers just the
 * first 8 bytes (long) or 4 bytes (int), and nothing names the rest. Code holding one can only
 * copy it whole or pass its address, so the Size value is the whole contract and must not change.
 * No struct here has any member beyond that field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The long field fills bytes 0 to 7; bytes 8 to 129 are reachable only through a pointer to the
/// block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 130)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock130
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 134)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock134
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock35
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock36
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 37)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock37
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 38)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock38
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock39
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock40
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 41)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock41
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 42)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock42
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 43)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock43
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock47
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 49)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock49
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 50)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock50
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 51)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock51
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 62)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock62
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 66)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock66
{
	private long	data;
}
[StructLayout(LayoutKind.Sequential, Size = 68)]
[NativeCppClass, UnsafeValueType]
internal struct NativeLongBlock68
{
	private long	data;
}
/// <summary>
/// The int-based blocks from here on lack UnsafeValueType, unlike the long-based ones above, except
/// the last struct in this file.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeIntBlock20
{
	private int	data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeIntBlock44
{
	private int	data;
}
/// <summary>
/// This has the same 20-byte layout as NativeIntBlock20 but is a separate type, so C# will not let
/// one stand in for the other without a pointer cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeIntBlock20B
{
	private int	data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeIntBlock28
{
	private int	data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeIntBlock36
{
	private int	data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeIntBlock44B
{
	private int	data;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeIntBlock12
{
	private int	data;
}
/// <summary>
/// This is twelve bytes, like NativeIntBlock12, but is marked UnsafeValueType as the long blocks
/// are, so the two are not interchangeable.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass, UnsafeValueType]
internal struct AthApPeerStateChange
{
	private int	data;
}
