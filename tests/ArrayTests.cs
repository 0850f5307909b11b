/*
 * Tests the native-array conversion utilities of both fronts. Each managed array or string is
 * converted into a native array struct and read back by following its block pointer, then copied
 * and released. Check drives conversion, copy and release through three delegate types, and Read
 * interprets the block. The test ends by converting one large string repeatedly into the same
 * struct and bounding how much the working set grows.
 */
using System;
using System.Diagnostics;
using System.Linq;
using PrineRia;
using Xunit;

namespace OmniDriver.Tests
{
	public class ArrayTests
	{
		/// <summary>
		/// The converter writes into the struct at array. Check passes the same struct twice, so
		/// the second conversion must replace what the first left there.
		/// </summary>
		unsafe delegate void Into<S, A>(S values, A* array) where A : unmanaged;
		unsafe delegate void CopyOf<A>(A* dst, A* src) where A : unmanaged;
		unsafe delegate void Release<A>(A* array) where A : unmanaged;

		// Convert managed arrays and strings into native ones; copy and destroy native arrays.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public unsafe void ConversionsFillNativeArraysAndCopiesOutliveTheOriginal(string front)
		{
			var net = front == "NET";
			// IntArray gets null copy and release delegates, so Check returns after the two
			// conversions. The identity projection is used because the managed array already is
			// the expected element list.
			Check<int[], int, IntArray>(net ? NETUtilities.convertFromManagedArray : CCoUtilities.convertFromManagedArray, null, null,
				new[] { int.MinValue, -1, 7 }, new[] { 5, int.MaxValue, 0, -9 }, v => v);
			Check<short[], short, ShortArray>(net ? NETUtilities.convertFromManagedArray : CCoUtilities.convertFromManagedArray, ShortArray.CopyConstruct, ShortArray.Destroy,
				new short[] { short.MaxValue, -2, 3, short.MinValue }, new short[] { 11, -12 }, v => v);
			Check<double[], double, DoubleArray>(net ? NETUtilities.convertFromManagedArray : CCoUtilities.convertFromManagedArray, DoubleArray.CopyConstruct, DoubleArray.Destroy,
				new[] { -0.5, 1e300, 3.25 }, new[] { 2.5, -1e-300, 0.0, double.MaxValue, 7.0 }, v => v);
			Check<sbyte[], sbyte, CharArray>(net ? NETUtilities.convertFromManagedArray : CCoUtilities.convertFromManagedArray, CharArray.CopyConstruct, CharArray.Destroy,
				new sbyte[] { sbyte.MinValue, 0, 65, sbyte.MaxValue }, new sbyte[] { -3, 4, 5 }, v => v);
			Into<string, JString> convertString = net ? NETUtilities.convertFromManagedString : CCoUtilities.convertFromManagedString;
			// The projection casts each char to sbyte, so one byte is expected per character.
			Check(convertString, JString.CopyConstruct, JString.Destroy,
				"USB2000+ spectrometer", "HR4000", s => s.Select(c => (sbyte)c).ToArray());
			// A string's conversion frees its own buffer: 40 conversions of 4 MB leave far less than 40 copies behind.
			var large = new string('x', 4 << 20);
			JString held = default;
			var before = Process.GetCurrentProcess().WorkingSet64;
			for (var i = 0; i < 40; i++)
			{
				convertString(large, &held);
			}
			// The bound 64L << 20 is 64 MiB; keeping all 40 buffers would take about 160 MiB. The
			// lower bound is long.MinValue because the working set may also shrink.
			Assert.InRange(Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 64L << 20);
			// Only the buffer from the last conversion is left to free.
			JString.Destroy(&held);
		}

		// Converts two values in turn into one native array, reading each back; then copies it and destroys (empties) the original.
		static unsafe void Check<S, T, A>(Into<S, A> convert, CopyOf<A> copy, Release<A> release, S first, S second, Func<S, T[]> elements)
			where T : unmanaged where A : unmanaged
		{
			A array = default, duplicate = default;
			convert(first, &array);
			Assert.Equal(elements(first), Read<T>(&array));
			convert(second, &array);
			Assert.Equal(elements(second), Read<T>(&array));
			if (copy == null)
			{
				return;
			}
			copy(&duplicate, &array);
			// Compares the first pointer-sized field of each struct, the block pointer that Read
			// follows, so the copy must own a separate block.
			Assert.NotEqual((IntPtr)(*(void**)&array), (IntPtr)(*(void**)&duplicate));
			release(&array);
			// Release must null the block pointer inside the struct.
			Assert.True(*(void**)&array == null);
			// Reading the duplicate after the original is released shows that the copy's block
			// does not depend on it.
			Assert.Equal(elements(second), Read<T>(&duplicate));
			release(&duplicate);
		}

		// The stand-in's block (stubs/NativeArrays.cs): the length at offset 0, the elements from offset 8.
		static unsafe T[] Read<T>(void* array) where T : unmanaged
		{
			// The struct's first field holds the block pointer. For a length of 0 the loop does
			// not run and an empty array is returned.
			var block = *(byte**)array;
			var values = new T[*(int*)block];
			for (var i = 0; i < values.Length; i++)
			{
				values[i] = ((T*)(block + 8))[i];
			}
			return values;
		}
	}
}
