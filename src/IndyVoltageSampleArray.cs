/*
 * Managed view of a native IndyVoltageSampleArray with a fixed 16-byte layout, handled through
 * pointers. Its copy constructor and destructor forward to
 * Module1.IndyVoltageSampleArray_CopyConstruct and IndyVoltageSampleArray_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct IndyVoltageSampleArray
{
	[SpecialName]
	public unsafe static void CopyConstruct(IndyVoltageSampleArray* dst, IndyVoltageSampleArray* src)
	{
		Module1.IndyVoltageSampleArray_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(IndyVoltageSampleArray* value)
	{
		Module1.IndyVoltageSampleArray_Destruct(value);
	}
}
