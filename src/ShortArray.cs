/*
 * Managed view of a native ShortArray with a fixed 8-byte layout, handled through pointers. Its
 * copy constructor and destructor forward to Module1.ShortArray_CopyConstruct and
 * ShortArray_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct ShortArray
{
	[SpecialName]
	public unsafe static void CopyConstruct(ShortArray* dst, ShortArray* src)
	{
		Module1.ShortArray_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(ShortArray* value)
	{
		Module1.ShortArray_Destruct(value);
	}
}
