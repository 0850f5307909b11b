/*
 * Managed view of a native SpectrumTypeArray with a fixed 16-byte layout, reached only by pointer.
 * Copy construction and destruction are forwarded to Module1.SpectrumTypeArray_CopyConstruct and
 * SpectrumTypeArray_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct SpectrumTypeArray
{
	[SpecialName]
	public unsafe static void CopyConstruct(SpectrumTypeArray* dst, SpectrumTypeArray* src)
	{
		Module1.SpectrumTypeArray_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(SpectrumTypeArray* value)
	{
		Module1.SpectrumTypeArray_Destruct(value);
	}
}
