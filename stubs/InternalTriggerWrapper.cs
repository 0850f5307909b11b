// Stand-in for the native OmniDriver library's InternalTriggerWrapper (not the product's code).
namespace OmniDriver
{
	public unsafe struct InternalTriggerWrapper
	{
		// What the setters report when they have applied the value.
		public const int Applied = 1;

		// The internal trigger this wrapper drives, held inline.
		private InternalTrigger trigger;

		public InternalTriggerWrapper* construct()
		{
			this = default;
			trigger.construct();
			fixed (InternalTriggerWrapper* self = &this)
			{
				return self;
			}
		}

		public void assign(InternalTriggerWrapper* other) => this = *other;

		public int setInternalTriggerPeriodMicros(int micros)
		{
			trigger.setInternalTriggerPeriodMicros(micros);
			return Applied;
		}

		public int getInternalTriggerPeriodMicros() => trigger.periodMicros;

		public int getInternalTriggerPeriodMinimum() => trigger.getInternalTriggerPeriodMinimum();

		public int getInternalTriggerPeriodMaximum() => trigger.getInternalTriggerPeriodMaximum();

		public int getInternalTriggerPeriodIncrement() => trigger.getInternalTriggerPeriodIncrement();

		public int setTriggerSource(int triggerSourceCode)
		{
			trigger.triggerSourceMode = triggerSourceCode;
			return Applied;
		}

		public int getTriggerSource() => trigger.triggerSourceMode;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.InternalTriggerWrapper* construct(OmniDriver.InternalTriggerWrapper* p) => p->construct();
	internal unsafe static void assign(OmniDriver.InternalTriggerWrapper* p, OmniDriver.InternalTriggerWrapper* other) => p->assign(other);
	internal unsafe static int setInternalTriggerPeriodMicros(OmniDriver.InternalTriggerWrapper* p, int micros) => p->setInternalTriggerPeriodMicros(micros);
	internal unsafe static int getInternalTriggerPeriodMicros(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodMicros();
	internal unsafe static int getInternalTriggerPeriodMinimum(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodMinimum();
	internal unsafe static int getInternalTriggerPeriodMaximum(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodMaximum();
	internal unsafe static int getInternalTriggerPeriodIncrement(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodIncrement();
	internal unsafe static int setTriggerSource(OmniDriver.InternalTriggerWrapper* p, int triggerSourceCode) => p->setTriggerSource(triggerSourceCode);
	internal unsafe static int getTriggerSource(OmniDriver.InternalTriggerWrapper* p) => p->getTriggerSource();
}

internal partial class Module1
{
	internal unsafe static OmniDriver.InternalTriggerWrapper* InternalTriggerWrapper_Construct(OmniDriver.InternalTriggerWrapper* p) => p->construct();
	internal unsafe static void InternalTriggerWrapper_Assign(OmniDriver.InternalTriggerWrapper* p, OmniDriver.InternalTriggerWrapper* other) => p->assign(other);
	internal unsafe static int InternalTriggerWrapper_setInternalTriggerPeriodMicros(OmniDriver.InternalTriggerWrapper* p, int micros) => p->setInternalTriggerPeriodMicros(micros);
	internal unsafe static int InternalTriggerWrapper_getInternalTriggerPeriodMicros(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodMicros();
	internal unsafe static int InternalTriggerWrapper_getInternalTriggerPeriodMinimum(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodMinimum();
	internal unsafe static int InternalTriggerWrapper_getInternalTriggerPeriodMaximum(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodMaximum();
	internal unsafe static int InternalTriggerWrapper_getInternalTriggerPeriodIncrement(OmniDriver.InternalTriggerWrapper* p) => p->getInternalTriggerPeriodIncrement();
	internal unsafe static int InternalTriggerWrapper_setTriggerSource(OmniDriver.InternalTriggerWrapper* p, int triggerSourceCode) => p->setTriggerSource(triggerSourceCode);
	internal unsafe static int InternalTriggerWrapper_getTriggerSource(OmniDriver.InternalTriggerWrapper* p) => p->getTriggerSource();
}
