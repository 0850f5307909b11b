using System;
using System.Collections.Generic;
using Xunit;

// The stand-in reads the environment at each call; tests that set it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OmniDriver.Tests
{
	// Each job is offered by a NET* and a CCo* class; a test runs once through each front.
	public static class Fronts
	{
		/// <summary>
		/// Each row is the single argument of a theory, so every test runs once with "NET" and once
		/// with "CCo".
		/// </summary>
		public static IEnumerable<object[]> Both => new[] { new object[] { "NET" }, new object[] { "CCo" } };

		public static dynamic New(string front, string type, params object[] arguments)
		{
			return Activator.CreateInstance(Of(front, type), arguments);
		}

		public static Type Of(string front, string type)
		{
			// The class name is "OmniDriver." + front + type, e.g. "OmniDriver.NETGPIO"; passing
			// true makes a missing class throw rather than return null.
			return typeof(NETWrapper).Assembly.GetType("OmniDriver." + front + type, true);
		}

		// The native object's address, from getPointerToUnmanagedObject().
		public static unsafe IntPtr Address(object handle)
		{
			// Invoke boxes a pointer return value as System.Reflection.Pointer, so it has to be
			// unboxed before it can become an IntPtr.
			return (IntPtr)System.Reflection.Pointer.Unbox(handle.GetType().GetMethod("getPointerToUnmanagedObject").Invoke(handle, null));
		}

		// A wrapper made as a copy of the native object at address, as new X(pointer) makes it; the pointer carried by reflection.
		public static dynamic FromNative(Type type, IntPtr address)
		{
			var pointerType = type.GetMethod("getPointerToUnmanagedObject").ReturnType;
			// Picks the constructor whose one parameter is the same pointer type that
			// getPointerToUnmanagedObject returns.
			return type.GetConstructor(new[] { pointerType }).Invoke(new object[] { address });
		}

		// A copy made as a caller makes one: new X(other.getPointerToUnmanagedObject()).
		public static dynamic Copy(object other)
		{
			return FromNative(other.GetType(), Address(other));
		}
	}
}
