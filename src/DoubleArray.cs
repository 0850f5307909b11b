/*
 * Managed view of a native DoubleArray with a fixed 8-byte layout, used only through pointers.
 * Copy construction and destruction go to Module1.DoubleArray_CopyConstruct and
 * DoubleArray_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
public struct DoubleArray
{
	[SpecialName]
	public unsafe static void CopyConstruct(DoubleArray* dst, DoubleArray* src)
	{
		Module1.DoubleArray_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(DoubleArray* value)
	{
		Module1.DoubleArray_Destruct(value);
	}
}
