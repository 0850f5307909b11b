// Stand-in for the native OmniDriver library's ContinuousStrobe (not the product's code).
namespace OmniDriver
{
	public unsafe struct ContinuousStrobe
	{
		// Range of the simulated continuous strobe delay, in counts, and the delays its ends stand for.
		public const int DelayMinimumCounts = 0;
		public const int DelayMaximumCounts = 65535;
		public const int DelayIncrementCounts = 1;
		public const double DelayMinimumMicros = 0.0;
		public const double DelayMaximumMicros = 655350.0;

		private int delayCounts;

		public ContinuousStrobe* construct()
		{
			this = default;
			delayCounts = getContinuousStrobeDelayMinimum();
			fixed (ContinuousStrobe* self = &this)
			{
				return self;
			}
		}

		public void assign(ContinuousStrobe* other) => this = *other;

		/// <summary>
		/// Only stores the clamped delay, and nothing reaches a device, unlike the library's call,
		/// which sets the strobe delay on the hardware.
		/// </summary>
		public void setContinuousStrobeDelay(int counts)
		{
			delayCounts = System.Math.Min(System.Math.Max(counts, getContinuousStrobeDelayMinimum()), getContinuousStrobeDelayMaximum());
		}

		public int getContinuousStrobeDelayMinimum() => DelayMinimumCounts;

		public int getContinuousStrobeDelayMaximum() => DelayMaximumCounts;

		// The simulated strobe has one step size over its whole range, whatever the delay asked about.
		public int getContinuousStrobeDelayIncrement(int delay) => DelayIncrementCounts;

		public double continuousStrobeCountsToMicros(int counts)
		{
			return DelayMinimumMicros + (counts - DelayMinimumCounts) * (DelayMaximumMicros - DelayMinimumMicros) / (DelayMaximumCounts - DelayMinimumCounts);
		}
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.ContinuousStrobe* ContinuousStrobe_ContinuousStrobe(OmniDriver.ContinuousStrobe* p) => p->construct();
	internal unsafe static void ContinuousStrobe_assign(OmniDriver.ContinuousStrobe* p, OmniDriver.ContinuousStrobe* other) => p->assign(other);
	internal unsafe static void ContinuousStrobe_setContinuousStrobeDelay(OmniDriver.ContinuousStrobe* p, int counts) => p->setContinuousStrobeDelay(counts);
	internal unsafe static int ContinuousStrobe_getContinuousStrobeDelayMinimum(OmniDriver.ContinuousStrobe* p) => p->getContinuousStrobeDelayMinimum();
	internal unsafe static int ContinuousStrobe_getContinuousStrobeDelayMaximum(OmniDriver.ContinuousStrobe* p) => p->getContinuousStrobeDelayMaximum();
	internal unsafe static int ContinuousStrobe_getContinuousStrobeDelayIncrement(OmniDriver.ContinuousStrobe* p, int delay) => p->getContinuousStrobeDelayIncrement(delay);
	internal unsafe static double ContinuousStrobe_continuousStrobeCountsToMicros(OmniDriver.ContinuousStrobe* p, int counts) => p->continuousStrobeCountsToMicros(counts);
}
