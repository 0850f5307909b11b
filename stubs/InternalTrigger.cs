// Stand-in for the native OmniDriver library's InternalTrigger (not the product's code).
namespace OmniDriver
{
	public unsafe struct InternalTrigger
	{
		// Range of the simulated internal trigger period, in microseconds.
		public const int PeriodMinimumMicros = 10;
		public const int PeriodMaximumMicros = 85000000;
		public const int PeriodIncrementMicros = 1;

		internal int periodMicros;
		internal int triggerSourceMode;

		public InternalTrigger* construct()
		{
			this = default;
			periodMicros = getInternalTriggerPeriodMinimum();
			triggerSourceMode = TriggerSource.FreeRunningMode;
			fixed (InternalTrigger* self = &this)
			{
				return self;
			}
		}

		public void assign(InternalTrigger* other) => this = *other;

		public void setInternalTriggerPeriodMicros(int micros)
		{
			periodMicros = System.Math.Min(System.Math.Max(micros, getInternalTriggerPeriodMinimum()), getInternalTriggerPeriodMaximum());
		}

		public int getInternalTriggerPeriodMinimum() => PeriodMinimumMicros;

		public int getInternalTriggerPeriodMaximum() => PeriodMaximumMicros;

		public int getInternalTriggerPeriodIncrement() => PeriodIncrementMicros;

		// The source is read through the pointer: its mode is copied in.
		public void setTriggerSource(TriggerSource* source) => triggerSourceMode = source->getMode();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.InternalTrigger* construct(OmniDriver.InternalTrigger* p) => p->construct();
	internal unsafe static void assign(OmniDriver.InternalTrigger* p, OmniDriver.InternalTrigger* other) => p->assign(other);
	internal unsafe static void setInternalTriggerPeriodMicros(OmniDriver.InternalTrigger* p, int micros) => p->setInternalTriggerPeriodMicros(micros);
	internal unsafe static int getInternalTriggerPeriodMinimum(OmniDriver.InternalTrigger* p) => p->getInternalTriggerPeriodMinimum();
	internal unsafe static int getInternalTriggerPeriodMaximum(OmniDriver.InternalTrigger* p) => p->getInternalTriggerPeriodMaximum();
	internal unsafe static int getInternalTriggerPeriodIncrement(OmniDriver.InternalTrigger* p) => p->getInternalTriggerPeriodIncrement();
	internal unsafe static void setTriggerSource(OmniDriver.InternalTrigger* p, OmniDriver.TriggerSource* source) => p->setTriggerSource(source);
}

internal partial class Module1
{
	internal unsafe static OmniDriver.InternalTrigger* InternalTrigger_Construct(OmniDriver.InternalTrigger* p) => p->construct();
	internal unsafe static void InternalTrigger_Assign(OmniDriver.InternalTrigger* p, OmniDriver.InternalTrigger* other) => p->assign(other);
	internal unsafe static void InternalTrigger_setInternalTriggerPeriodMicros(OmniDriver.InternalTrigger* p, int micros) => p->setInternalTriggerPeriodMicros(micros);
	internal unsafe static int InternalTrigger_getInternalTriggerPeriodMinimum(OmniDriver.InternalTrigger* p) => p->getInternalTriggerPeriodMinimum();
	internal unsafe static int InternalTrigger_getInternalTriggerPeriodMaximum(OmniDriver.InternalTrigger* p) => p->getInternalTriggerPeriodMaximum();
	internal unsafe static int InternalTrigger_getInternalTriggerPeriodIncrement(OmniDriver.InternalTrigger* p) => p->getInternalTriggerPeriodIncrement();
	internal unsafe static void InternalTrigger_setTriggerSource(OmniDriver.InternalTrigger* p, OmniDriver.TriggerSource* source) => p->setTriggerSource(source);
}
