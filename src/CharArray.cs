/*
 * Managed view of a native CharArray with a fixed 8-byte layout, reached only through pointers.
 * Copying and destruction are forwarded to Module1.CharArray_CopyConstruct and CharArray_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct CharArray
{
	[SpecialName]
	public unsafe static void CopyConstruct(CharArray* dst, CharArray* src)
	{
		Module1.CharArray_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(CharArray* value)
	{
		Module1.CharArray_Destruct(value);
	}
}
