// Stand-in for the native OmniDriver library's memory functions (not the product's code).
using System;
using System.Runtime.InteropServices;

// Every family takes its memory from, and gives it back to, the same unmanaged heap, so
// that what one family allocates another may free.
internal static class NativeAllocator
{
	internal unsafe static void* Allocate(uint size)
	{
		return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
	}

	internal unsafe static void Free(void* memory)
	{
		if (memory != null)
		{
			Marshal.FreeHGlobal((IntPtr)memory);
		}
	}
}

internal partial class Module1
{
	internal unsafe static void* @new(uint size) => NativeAllocator.Allocate(size);
	internal unsafe static void delete(void* memory) => NativeAllocator.Free(memory);
}

internal static partial class NativeMethods
{
	internal unsafe static void* @new(uint size) => NativeAllocator.Allocate(size);
	internal unsafe static void delete(void* memory) => NativeAllocator.Free(memory);
	internal unsafe static void* operator_new(uint size) => NativeAllocator.Allocate(size);
	internal unsafe static void operator_delete(void* memory) => NativeAllocator.Free(memory);
}

internal static partial class Native
{
	internal unsafe static void* @new(uint size) => NativeAllocator.Allocate(size);
	internal unsafe static void delete(void* memory) => NativeAllocator.Free(memory);
}

internal static partial class NativeHeap
{
	internal unsafe static void* allocate(uint size) => NativeAllocator.Allocate(size);
	internal unsafe static void release(void* memory) => NativeAllocator.Free(memory);
}
