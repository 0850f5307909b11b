// Stand-in for the native OmniDriver library's ExternalTriggerDelay (not the product's code).
namespace OmniDriver
{
	public unsafe struct ExternalTriggerDelay
	{
		// Range of the simulated external trigger delay, in counts, and the delays its ends stand for.
		public const int DelayMinimumCounts = 0;
		public const int DelayMaximumCounts = 65535;
		public const int DelayIncrementCounts = 1;
		public const double DelayMinimumMicros = 0.0;
		public const double DelayMaximumMicros = 32767.5;

		private int delayCounts;

		public ExternalTriggerDelay* ExternalTriggerDelay_Constructor()
		{
			this = default;
			delayCounts = getExternalTriggerDelayMinimum();
			fixed (ExternalTriggerDelay* self = &this)
			{
				return self;
			}
		}

		public void ExternalTriggerDelay_copy_Constructor(ExternalTriggerDelay* other) => this = *other;

		/// <summary>
		/// Only stores the clamped delay, and nothing reaches a device, unlike the library's call,
		/// which sets the trigger delay on the hardware.
		/// </summary>
		public void setExternalTriggerDelay(int counts)
		{
			delayCounts = System.Math.Min(System.Math.Max(counts, getExternalTriggerDelayMinimum()), getExternalTriggerDelayMaximum());
		}

		public double triggerDelayCountsToMicroseconds(int counts)
		{
			return DelayMinimumMicros + (counts - DelayMinimumCounts) * (DelayMaximumMicros - DelayMinimumMicros) / (DelayMaximumCounts - DelayMinimumCounts);
		}

		public int getExternalTriggerDelayMinimum() => DelayMinimumCounts;

		public int getExternalTriggerDelayMaximum() => DelayMaximumCounts;

		public int getExternalTriggerDelayIncrement() => DelayIncrementCounts;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.ExternalTriggerDelay* ExternalTriggerDelay_ExternalTriggerDelay(OmniDriver.ExternalTriggerDelay* p) => p->ExternalTriggerDelay_Constructor();
	internal unsafe static void ExternalTriggerDelay_assign(OmniDriver.ExternalTriggerDelay* p, OmniDriver.ExternalTriggerDelay* other) => p->ExternalTriggerDelay_copy_Constructor(other);
	internal unsafe static void ExternalTriggerDelay_setExternalTriggerDelay(OmniDriver.ExternalTriggerDelay* p, int counts) => p->setExternalTriggerDelay(counts);
	internal unsafe static double ExternalTriggerDelay_triggerDelayCountsToMicroseconds(OmniDriver.ExternalTriggerDelay* p, int counts) => p->triggerDelayCountsToMicroseconds(counts);
	internal unsafe static int ExternalTriggerDelay_getExternalTriggerDelayMinimum(OmniDriver.ExternalTriggerDelay* p) => p->getExternalTriggerDelayMinimum();
	internal unsafe static int ExternalTriggerDelay_getExternalTriggerDelayMaximum(OmniDriver.ExternalTriggerDelay* p) => p->getExternalTriggerDelayMaximum();
	internal unsafe static int ExternalTriggerDelay_getExternalTriggerDelayIncrement(OmniDriver.ExternalTriggerDelay* p) => p->getExternalTriggerDelayIncrement();
}
