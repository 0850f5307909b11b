// Stand-in for the native OmniDriver library's TriggerSource (not the product's code).
// A native TriggerSource holds its mode, an int at offset 0.
namespace OmniDriver
{
	public unsafe struct TriggerSource
	{
		// The mode code of a trigger source that nobody has configured: the spectrometer runs freely.
		public const int FreeRunningMode = 0;

		private int mode;

		public TriggerSource* construct()
		{
			this = default;
			mode = FreeRunningMode;
			fixed (TriggerSource* self = &this)
			{
				return self;
			}
		}

		public void assign(TriggerSource* other) => this = *other;

		public int getMode() => mode;

		// Two trigger sources are equal when their modes are equal.
		public short equals(TriggerSource* that) => (short)(mode == that->mode ? 1 : 0);
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.TriggerSource* construct(OmniDriver.TriggerSource* p) => p->construct();
	internal unsafe static void assign(OmniDriver.TriggerSource* p, OmniDriver.TriggerSource* other) => p->assign(other);
	internal unsafe static int getMode(OmniDriver.TriggerSource* p) => p->getMode();
	internal unsafe static short equals(OmniDriver.TriggerSource* p, OmniDriver.TriggerSource* that) => p->equals(that);
}

internal partial class Module1
{
	internal unsafe static OmniDriver.TriggerSource* TriggerSource_Construct(OmniDriver.TriggerSource* p) => p->construct();
	internal unsafe static void TriggerSource_Assign(OmniDriver.TriggerSource* p, OmniDriver.TriggerSource* other) => p->assign(other);
	internal unsafe static int TriggerSource_getMode(OmniDriver.TriggerSource* p) => p->getMode();
	internal unsafe static short TriggerSource_equals(OmniDriver.TriggerSource* p, OmniDriver.TriggerSource* that) => p->equals(that);
}
