/*
 * Managed view of a native IndyCurrentSampleArray with a fixed 16-byte layout, handled through
 * pointers. Its copy constructor and destructor forward to
 * Module1.IndyCurrentSampleArray_CopyConstruct and IndyCurrentSampleArray_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct IndyCurrentSampleArray
{
	[SpecialName]
	public unsafe static void CopyConstruct(IndyCurrentSampleArray* dst, IndyCurrentSampleArray* src)
	{
		Module1.IndyCurrentSampleArray_CopyConstruct(dst, src);
	}

	[SpecialName]
	public unsafe static void Destroy(IndyCurrentSampleArray* value)
	{
		Module1.IndyCurrentSampleArray_Destruct(value);
	}
}
