// Stand-in for the native OmniDriver library's SingleStrobe (not the product's code).
namespace OmniDriver
{
	public unsafe struct SingleStrobe
	{
		// Range of the simulated single strobe edges, in counts, and the times its ends stand for.
		public const int StrobeMinimumCounts = 0;
		public const int StrobeMaximumCounts = 65535;
		public const int StrobeIncrementCounts = 1;
		public const double StrobeMinimumMicros = 0.0;
		public const double StrobeMaximumMicros = 65535.0;

		private int highCounts;
		private int lowCounts;

		public SingleStrobe* construct()
		{
			this = default;
			highCounts = getSingleStrobeMinimum();
			lowCounts = getSingleStrobeMinimum();
			fixed (SingleStrobe* self = &this)
			{
				return self;
			}
		}

		public void copy(SingleStrobe* other) => this = *other;

		public int getSingleStrobeHigh() => highCounts;

		public void setSingleStrobeHigh(int counts) => highCounts = Clamp(counts);

		public int getSingleStrobeLow() => lowCounts;

		public void setSingleStrobeLow(int counts) => lowCounts = Clamp(counts);

		public int getSingleStrobeMinimum() => StrobeMinimumCounts;

		public int getSingleStrobeMaximum() => StrobeMaximumCounts;

		public int getSingleStrobeIncrement() => StrobeIncrementCounts;

		public double getSingleStrobeCountsToMicros(int counts)
		{
			return StrobeMinimumMicros + (counts - StrobeMinimumCounts) * (StrobeMaximumMicros - StrobeMinimumMicros) / (StrobeMaximumCounts - StrobeMinimumCounts);
		}

		private int Clamp(int counts) => System.Math.Min(System.Math.Max(counts, getSingleStrobeMinimum()), getSingleStrobeMaximum());
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.SingleStrobe* SingleStrobe(OmniDriver.SingleStrobe* p) => p->construct();
	internal unsafe static void SingleStrobe_copy(OmniDriver.SingleStrobe* p, OmniDriver.SingleStrobe* other) => p->copy(other);
	internal unsafe static int getSingleStrobeHigh(OmniDriver.SingleStrobe* p) => p->getSingleStrobeHigh();
	internal unsafe static void setSingleStrobeHigh(OmniDriver.SingleStrobe* p, int counts) => p->setSingleStrobeHigh(counts);
	internal unsafe static int getSingleStrobeLow(OmniDriver.SingleStrobe* p) => p->getSingleStrobeLow();
	internal unsafe static void setSingleStrobeLow(OmniDriver.SingleStrobe* p, int counts) => p->setSingleStrobeLow(counts);
	internal unsafe static int getSingleStrobeMinimum(OmniDriver.SingleStrobe* p) => p->getSingleStrobeMinimum();
	internal unsafe static int getSingleStrobeMaximum(OmniDriver.SingleStrobe* p) => p->getSingleStrobeMaximum();
	internal unsafe static int getSingleStrobeIncrement(OmniDriver.SingleStrobe* p) => p->getSingleStrobeIncrement();
	internal unsafe static double getSingleStrobeCountsToMicros(OmniDriver.SingleStrobe* p, int counts) => p->getSingleStrobeCountsToMicros(counts);
}
