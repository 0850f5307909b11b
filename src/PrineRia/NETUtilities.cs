/*
 * Copies managed arrays and strings into unmanaged array and string objects through NativeMethods.
 * Each converter allocates a native buffer, fills or marshals it, passes it to a setter, and then
 * frees it. The target must therefore not keep the buffer pointer after setValues or setString
 * returns.
 */
using System;
using System.Runtime.InteropServices;


namespace PrineRia
{
	/// <summary>
	/// Summary description for NETUtilities.
	/// </summary>
	public class NETUtilities
	{
		//////////////////////////////////////////////////////////////
		// conversion from managed array to unmanaged array

		unsafe public static void convertFromManagedArray(int[] managedArray, IntArray* intArray)
		{
			// The byte size is the element size times the length, so 5 ints give 4 * 5 = 20 bytes.
			int* unmanagedArray = (int*) NativeMethods.@new(sizeof(int) * (uint) managedArray.GetLength(0));
			for (int i = 0; i < managedArray.GetLength(0); i++)
                        {
				*(unmanagedArray + i) = managedArray[i];
                        }
			// setValues gets the element count, not the byte count.
			NativeMethods.setValues(intArray, unmanagedArray, managedArray.GetLength(0));
			// The temporary buffer is freed as soon as setValues returns, so the target object
			// must not keep this pointer.
			NativeMethods.delete(unmanagedArray);
		}

		unsafe public static void convertFromManagedArray(short[] managedArray, ShortArray *shortArray)
		{
			short* unmanagedArray = (short*) NativeMethods.@new(sizeof(short) * (uint) managedArray.GetLength(0));
			for (int i = 0; i < managedArray.GetLength(0); i++)
                        {
				*(unmanagedArray + i) = managedArray[i];
                        }
			NativeMethods.setValues(shortArray, unmanagedArray, managedArray.GetLength(0));
			NativeMethods.delete(unmanagedArray);
			
		}

		unsafe public static void convertFromManagedArray(double[] managedArray, DoubleArray *doubleArray)
		{
			double* unmanagedArray = (double*) NativeMethods.@new(sizeof(double) * (uint) managedArray.GetLength(0));
			for (int i = 0; i < managedArray.GetLength(0); i++)
                        {
				*(unmanagedArray + i) = managedArray[i];
                        }
			NativeMethods.setValues(doubleArray, unmanagedArray, managedArray.GetLength(0));
			NativeMethods.delete(unmanagedArray);
		}

		unsafe public static void convertFromManagedArray(sbyte[] managedArray, CharArray *charArray)
		{
			// An sbyte is one byte, so the element count is also the byte count.
			sbyte* unmanagedArray = (sbyte*) NativeMethods.@new((uint) managedArray.GetLength(0));
			for (int i = 0; i < managedArray.GetLength(0); i++)
                        {
				*(unmanagedArray + i) = managedArray[i];
                        }
			NativeMethods.setValues(charArray, unmanagedArray, managedArray.GetLength(0));
			NativeMethods.delete(unmanagedArray);
		}

		unsafe public static void convertFromManagedString(string managedString, JString *jstring)
		{
			// StringToHGlobalAnsi makes a null-terminated ANSI copy of the string in unmanaged
			// memory, which must be released with FreeHGlobal after setString returns.
			IntPtr ansiStringPointerIntPtr=Marshal.StringToHGlobalAnsi(managedString);
			sbyte* ansiString=(sbyte*) ansiStringPointerIntPtr.ToPointer();  // convert from void* to sbyte*
			NativeMethods.setString(jstring, ansiString);
			Marshal.FreeHGlobal(ansiStringPointerIntPtr);
		}

	}
}
