// Stand-in for the native OmniDriver library's array and string types (not the product's code).
//
// Every native array (IntArray here; DoubleArray, JString, CharArray, ShortArray,
// SpectrumTypeArray, IndyCurrentSampleArray, IndyVoltageSampleArray, CoefficientsArray,
// JStringArray and FloatArray in src/) holds, in its first 8 bytes, a single pointer to an
// unmanaged block: the length as an int at offset 0, then the elements from offset 8
// (JString: its characters, then a terminating zero). A null pointer is an empty array.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IntArray
{
}

internal static class NativeArray
{
	internal const int ElementsOffset = 8;

	// Replaces the array's block with a copy of count elements of elementSize bytes at values.
	internal unsafe static void SetValues(void* array, void* values, int count, int elementSize)
	{
		var bytes = (long)count * elementSize;
		var block = (byte*)NativeAllocator.Allocate((uint)(ElementsOffset + bytes + elementSize));
		*(int*)block = count;
		Buffer.MemoryCopy(values, block + ElementsOffset, bytes, bytes);
		for (var i = 0; i < elementSize; i++)
		{
			block[ElementsOffset + bytes + i] = 0;
		}
		Destroy(array);
		*(void**)array = block;
	}

	// Makes dst an independent copy of src's block.
	internal unsafe static void CopyConstruct(void* dst, void* src, int elementSize)
	{
		var block = *(byte**)src;
		*(void**)dst = null;
		if (block != null)
		{
			SetValues(dst, block + ElementsOffset, *(int*)block, elementSize);
		}
	}

	internal unsafe static void Destroy(void* array)
	{
		NativeAllocator.Free(*(void**)array);
		*(void**)array = null;
	}

	// A JStringArray's elements are JStrings: its copy copies each string, its release frees each.
	internal unsafe static void CopyStrings(JStringArray* dst, JStringArray* src)
	{
		CopyConstruct(dst, src, sizeof(JString));
		var block = *(byte**)dst;
		for (var i = 0; block != null && i < *(int*)block; i++)
		{
			var element = (JString*)(block + ElementsOffset) + i;
			var original = *element;
			CopyConstruct(element, &original, sizeof(sbyte));
		}
	}

	internal unsafe static void DestroyStrings(JStringArray* array)
	{
		var block = *(byte**)array;
		for (var i = 0; block != null && i < *(int*)block; i++)
		{
			Destroy((JString*)(block + ElementsOffset) + i);
		}
		Destroy(array);
	}

	internal unsafe static void SetString(JString* jstring, sbyte* characters)
	{
		var length = 0;
		while (characters[length] != 0)
		{
			length++;
		}
		SetValues(jstring, characters, length, sizeof(sbyte));
	}
}

internal partial class Module1
{
	internal unsafe static void IntArray_setValues(IntArray* array, int* values, int count) => NativeArray.SetValues(array, values, count, sizeof(int));
	internal unsafe static void ShortArray_setValues(ShortArray* array, short* values, int count) => NativeArray.SetValues(array, values, count, sizeof(short));
	internal unsafe static void DoubleArray_setValues(DoubleArray* array, double* values, int count) => NativeArray.SetValues(array, values, count, sizeof(double));
	internal unsafe static void CharArray_setValues(CharArray* array, sbyte* values, int count) => NativeArray.SetValues(array, values, count, sizeof(sbyte));
	internal unsafe static void JString_setString(JString* jstring, sbyte* characters) => NativeArray.SetString(jstring, characters);
	internal unsafe static void DoubleArray_CopyConstruct(DoubleArray* dst, DoubleArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(double));
	internal unsafe static void DoubleArray_Destruct(DoubleArray* array) => NativeArray.Destroy(array);
	internal unsafe static void JString_CopyConstruct(JString* dst, JString* src) => NativeArray.CopyConstruct(dst, src, sizeof(sbyte));
	internal unsafe static void JString_Destruct(JString* jstring) => NativeArray.Destroy(jstring);
	internal unsafe static void CharArray_CopyConstruct(CharArray* dst, CharArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(sbyte));
	internal unsafe static void CharArray_Destruct(CharArray* array) => NativeArray.Destroy(array);
	internal unsafe static void ShortArray_CopyConstruct(ShortArray* dst, ShortArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(short));
	internal unsafe static void ShortArray_Destruct(ShortArray* array) => NativeArray.Destroy(array);
	internal unsafe static void SpectrumTypeArray_CopyConstruct(SpectrumTypeArray* dst, SpectrumTypeArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(OmniDriver.SpectrumType));
	internal unsafe static void SpectrumTypeArray_Destruct(SpectrumTypeArray* array) => NativeArray.Destroy(array);
	internal unsafe static void IndyCurrentSampleArray_CopyConstruct(IndyCurrentSampleArray* dst, IndyCurrentSampleArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(OmniDriver.IndyCurrentSample));
	internal unsafe static void IndyCurrentSampleArray_Destruct(IndyCurrentSampleArray* array) => NativeArray.Destroy(array);
	internal unsafe static void IndyVoltageSampleArray_CopyConstruct(IndyVoltageSampleArray* dst, IndyVoltageSampleArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(OmniDriver.IndyVoltageSample));
	internal unsafe static void IndyVoltageSampleArray_Destruct(IndyVoltageSampleArray* array) => NativeArray.Destroy(array);
	internal unsafe static void CoefficientsArray_CopyConstruct(CoefficientsArray* dst, CoefficientsArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(OmniDriver.Coefficients));
	internal unsafe static void CoefficientsArray_Destruct(CoefficientsArray* array) => NativeArray.Destroy(array);
	internal unsafe static void FloatArray_CopyConstruct(FloatArray* dst, FloatArray* src) => NativeArray.CopyConstruct(dst, src, sizeof(float));
	internal unsafe static void FloatArray_Destruct(FloatArray* array) => NativeArray.Destroy(array);
	internal unsafe static void JStringArray_CopyConstruct(JStringArray* dst, JStringArray* src) => NativeArray.CopyStrings(dst, src);
	internal unsafe static void JStringArray_Destruct(JStringArray* array) => NativeArray.DestroyStrings(array);
}

internal static partial class NativeMethods
{
	internal unsafe static void setValues(IntArray* array, int* values, int count) => NativeArray.SetValues(array, values, count, sizeof(int));
	internal unsafe static void setValues(ShortArray* array, short* values, int count) => NativeArray.SetValues(array, values, count, sizeof(short));
	internal unsafe static void setValues(DoubleArray* array, double* values, int count) => NativeArray.SetValues(array, values, count, sizeof(double));
	internal unsafe static void setValues(CharArray* array, sbyte* values, int count) => NativeArray.SetValues(array, values, count, sizeof(sbyte));
	internal unsafe static void setString(JString* jstring, sbyte* characters) => NativeArray.SetString(jstring, characters);
}
