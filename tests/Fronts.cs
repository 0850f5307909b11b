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
		public static IEnumerable<object[]> Both => new[] { new object[] { "NET" }, new object[] { "CCo" } };

		public static dynamic New(string front, string type, params object[] arguments)
		{
			return Activator.CreateInstance(typeof(NETWrapper).Assembly.GetType("OmniDriver." + front + type, true), arguments);
		}
	}
}
