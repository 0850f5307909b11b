// Stand-in for the native OmniDriver library's HighGainMode (not the product's code).
namespace OmniDriver
{
	public unsafe struct HighGainMode
	{
		// The high-gain mode a simulated device starts in until a default is stored.
		private const short DefaultHighGain = 0;

		private short highGain;
		private short highGainDefault;
		private short highGainDefaultSet;

		public HighGainMode* HighGainMode_Constructor()
		{
			this = default;
			highGain = DefaultHighGain;
			highGainDefault = DefaultHighGain;
			fixed (HighGainMode* self = &this)
			{
				return self;
			}
		}

		public void HighGainMode_copy_Constructor(HighGainMode* other) => this = *other;

		public void setHighGain(short mode) => highGain = mode;

		public void setHighGainDefault(short mode)
		{
			highGainDefault = mode;
			highGainDefaultSet = 1;
		}

		public short getHighGainDefault() => highGainDefault;

		// Whether a default has been stored with setHighGainDefault.
		public short hasHighGainDefault() => highGainDefaultSet;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.HighGainMode* HighGainMode_HighGainMode(OmniDriver.HighGainMode* p) => p->HighGainMode_Constructor();
	internal unsafe static void HighGainMode_assign(OmniDriver.HighGainMode* p, OmniDriver.HighGainMode* other) => p->HighGainMode_copy_Constructor(other);
	internal unsafe static void HighGainMode_setHighGain(OmniDriver.HighGainMode* p, short mode) => p->setHighGain(mode);
	internal unsafe static void HighGainMode_setHighGainDefault(OmniDriver.HighGainMode* p, short mode) => p->setHighGainDefault(mode);
	internal unsafe static short HighGainMode_getHighGainDefault(OmniDriver.HighGainMode* p) => p->getHighGainDefault();
	internal unsafe static short HighGainMode_hasHighGainDefault(OmniDriver.HighGainMode* p) => p->hasHighGainDefault();
}
