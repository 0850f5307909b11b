/*
 * Managed view of a native JString with a fixed 8-byte layout, reached only by pointer. Copying
 * and destruction forward to Module1.JString_CopyConstruct and JString_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct JString
{
	[SpecialName]
	public unsafe static void CopyConstruct(JString* dst, JString* src)
	{
		Module1.JString_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(JString* value)
	{
		Module1.JString_Destruct(value);
	}
}
