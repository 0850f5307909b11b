// Stand-in for the native OmniDriver library's CurrentOut (not the product's code).
using System;

namespace OmniDriver
{
	public unsafe struct CurrentOut
	{
		// The simulated 12-bit current-loop DAC: its range in counts and the currents its ends stand for.
		public const int DACMinimumCounts = 0;
		public const int DACMaximumCounts = 4095;
		public const int DACIncrementCounts = 1;
		public const double MinimumMilliamps = 4.0;
		public const double MaximumMilliamps = 20.0;

		private int dacCounts;

		public CurrentOut* CurrentOut_Constructor()
		{
			this = default;
			dacCounts = getDACMinimum();
			fixed (CurrentOut* self = &this)
			{
				return self;
			}
		}

		public void CurrentOut_copy_Constructor(CurrentOut* other) => this = *other;

		/// <summary>
		/// Only stores the clamped counts, so no current output on any device changes, unlike the
		/// library's call.
		/// </summary>
		public void setDACCounts(int counts) => dacCounts = Clamp(counts);

		public int getDACMinimum() => DACMinimumCounts;

		public int getDACMaximum() => DACMaximumCounts;

		public int getDACIncrement() => DACIncrementCounts;

		public double analogOutCountsToMilliamps(int counts)
		{
			return MinimumMilliamps + (counts - DACMinimumCounts) * (MaximumMilliamps - MinimumMilliamps) / (DACMaximumCounts - DACMinimumCounts);
		}

		private int Clamp(int counts) => Math.Min(Math.Max(counts, getDACMinimum()), getDACMaximum());
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.CurrentOut* CurrentOut_CurrentOut(OmniDriver.CurrentOut* p) => p->CurrentOut_Constructor();
	internal unsafe static void CurrentOut_assign(OmniDriver.CurrentOut* p, OmniDriver.CurrentOut* other) => p->CurrentOut_copy_Constructor(other);
	internal unsafe static void CurrentOut_setDACCounts(OmniDriver.CurrentOut* p, int counts) => p->setDACCounts(counts);
	internal unsafe static int CurrentOut_getDACMinimum(OmniDriver.CurrentOut* p) => p->getDACMinimum();
	internal unsafe static int CurrentOut_getDACMaximum(OmniDriver.CurrentOut* p) => p->getDACMaximum();
	internal unsafe static int CurrentOut_getDACIncrement(OmniDriver.CurrentOut* p) => p->getDACIncrement();
	internal unsafe static double CurrentOut_analogOutCountsToMilliamps(OmniDriver.CurrentOut* p, int counts) => p->analogOutCountsToMilliamps(counts);
}
