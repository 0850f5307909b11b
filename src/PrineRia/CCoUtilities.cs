/*
 * Copies managed arrays and strings into native containers. Each array overload copies the
 * elements into a temporary buffer from Module1.@new, hands the buffer and the element count to
 * the matching setValues function, and then deletes the buffer. The string overload does the same
 * with an ANSI copy from Marshal.StringToHGlobalAnsi, freed with FreeHGlobal. The native side must
 * take the data during the call, because the buffer is gone once the method returns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace PrineRia
{
	public class CCoUtilities
	{
		public unsafe static void convertFromManagedArray(int[] managedArray, IntArray* intArray)
		{
			checked
			{
				var length = (uint)managedArray.GetLength(0);
				// The byte size is the length times 4. Above 1073741823 elements the shift would
				// overflow 32 bits, so uint.MaxValue is requested instead; for example, 5 ints
				// request 20 bytes.
				var ptr = (int*)Module1.@new(length <= 1073741823u ? length << 2 : uint.MaxValue);
				var last = managedArray.GetLength(0) - 1;
				// An empty array gives last = -1, so nothing is copied and setValues gets a count
				// of 0; a null array throws at GetLength.
				for (var i = 0; i <= last; i++)
				{
					ptr[i] = managedArray[i];
				}
				Module1.IntArray_setValues(intArray, ptr, managedArray.GetLength(0));
				// The buffer is freed right after setValues, so the native array must not retain
				// this pointer.
				Module1.delete(ptr);
			}
		}

		public unsafe static void convertFromManagedArray(short[] managedArray, ShortArray* shortArray)
		{
			checked
			{
				var length = (uint)managedArray.GetLength(0);
				// Same sizing with 2-byte elements; the 2147483647 bound keeps length << 1 within
				// a uint.
				var ptr = (short*)Module1.@new(length <= 2147483647u ? length << 1 : uint.MaxValue);
				var last = managedArray.GetLength(0) - 1;
				for (var i = 0; i <= last; i++)
				{
					ptr[i] = managedArray[i];
				}
				Module1.ShortArray_setValues(shortArray, ptr, managedArray.GetLength(0));
				Module1.delete(ptr);
			}
		}

		public unsafe static void convertFromManagedArray(double[] managedArray, DoubleArray* doubleArray)
		{
			checked
			{
				var length = (uint)managedArray.GetLength(0);
				// 8-byte elements, where 536870911 is the largest count whose byte size still fits
				// in a uint; for example, 3 doubles request 24 bytes.
				var dPtr = (double*)Module1.@new(length <= 536870911u ? length << 3 : uint.MaxValue);
				var last = managedArray.GetLength(0) - 1;
				for (var i = 0; i <= last; i++)
				{
					dPtr[i] = managedArray[i];
				}
				Module1.DoubleArray_setValues(doubleArray, dPtr, managedArray.GetLength(0));
				Module1.delete(dPtr);
			}
		}

		public unsafe static void convertFromManagedArray(sbyte[] managedArray, CharArray* charArray)
		{
			checked
			{
				// One byte per element, so the element count is also the byte count, and no
				// overflow guard is needed.
				var ptr = (sbyte*)Module1.@new(unchecked((uint)managedArray.GetLength(0)));
				var last = managedArray.GetLength(0) - 1;
				for (var i = 0; i <= last; i++)
				{
					ptr[i] = managedArray[i];
				}
				Module1.CharArray_setValues(charArray, ptr, managedArray.GetLength(0));
				Module1.delete(ptr);
			}
		}

		public unsafe static void convertFromManagedString(string managedString, JString* jstring)
		{
			// The ANSI copy is null-terminated and lives only until FreeHGlobal below, so
			// JString_setString must take the characters during the call.
			var intPtr = Marshal.StringToHGlobalAnsi(managedString);
			Module1.JString_setString(jstring, (sbyte*)intPtr.ToPointer());
			Marshal.FreeHGlobal(intPtr);
		}
	}
}
