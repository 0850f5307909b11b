// Stand-in for the native OmniDriver library's AnalogOut (not the product's code).
using System;

namespace OmniDriver
{
	public unsafe struct AnalogOut
	{
		// The simulated 12-bit DAC: its presence, its pins, its range in counts and the voltages its ends stand for.
		public const bool DACPresent = true;
		public const int DACPins = 1;
		public const int DACMinimumCounts = 0;
		public const int DACMaximumCounts = 4095;
		public const int DACIncrementCounts = 1;
		public const double MinimumVolts = 0.0;
		public const double MaximumVolts = 5.0;

		private int dacCounts;
		private int dacPins;

		public AnalogOut* construct()
		{
			this = default;
			dacCounts = getDACMinimum();
			dacPins = getDACPins();
			fixed (AnalogOut* self = &this)
			{
				return self;
			}
		}

		public void assign(AnalogOut* other) => this = *other;

		/// <summary>
		/// Only stores the clamped counts and the pins, so no output on any device changes, unlike
		/// the library's call, which drives the DAC.
		/// </summary>
		public void setDACCounts(int counts, int pins)
		{
			dacCounts = Clamp(counts);
			dacPins = pins;
		}

		public int getDACMinimum() => DACMinimumCounts;

		public int getDACMaximum() => DACMaximumCounts;

		public int getDACIncrement() => DACIncrementCounts;

		public double analogOutCountsToVolts(int counts)
		{
			return MinimumVolts + (counts - DACMinimumCounts) * (MaximumVolts - MinimumVolts) / (DACMaximumCounts - DACMinimumCounts);
		}

		public short isDACPresent() => (short)(DACPresent ? 1 : 0);

		public int getDACPins() => DACPins;

		private int Clamp(int counts) => Math.Min(Math.Max(counts, getDACMinimum()), getDACMaximum());
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.AnalogOut* construct(OmniDriver.AnalogOut* p) => p->construct();
	internal unsafe static void assign(OmniDriver.AnalogOut* p, OmniDriver.AnalogOut* other) => p->assign(other);
	internal unsafe static void setDACCounts(OmniDriver.AnalogOut* p, int counts, int pins) => p->setDACCounts(counts, pins);
	internal unsafe static int getDACMinimum(OmniDriver.AnalogOut* p) => p->getDACMinimum();
	internal unsafe static int getDACMaximum(OmniDriver.AnalogOut* p) => p->getDACMaximum();
	internal unsafe static int getDACIncrement(OmniDriver.AnalogOut* p) => p->getDACIncrement();
	internal unsafe static double analogOutCountsToVolts(OmniDriver.AnalogOut* p, int counts) => p->analogOutCountsToVolts(counts);
	internal unsafe static short isDACPresent(OmniDriver.AnalogOut* p) => p->isDACPresent();
	internal unsafe static int getDACPins(OmniDriver.AnalogOut* p) => p->getDACPins();
}
