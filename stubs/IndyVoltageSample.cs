// Stand-in for the native OmniDriver library's IndyVoltageSample (not the product's code).
// A native sample holds its channel (an int at offset 0), then its ADC counts (an int at offset 4).
namespace OmniDriver
{
	// A reading of an Indy voltage input: its channel and ADC counts; the volts follow from the counts.
	public unsafe struct IndyVoltageSample
	{
		// The simulated voltage-input ADC: 0 V at 0 counts up to its full scale at maximum counts.
		public const int InputMaximumCounts = 65535;
		public const double InputFullScaleVolts = 10.0;

		private int channel;
		private int counts;

		public IndyVoltageSample* construct()
		{
			this = default;
			fixed (IndyVoltageSample* self = &this)
			{
				return self;
			}
		}

		public void assign(IndyVoltageSample* other) => this = *other;

		public int getChannel() => channel;

		public int getCounts() => counts;

		public float getVolts() => (float)(counts * InputFullScaleVolts / InputMaximumCounts);
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.IndyVoltageSample* IndyVoltageSample_Construct(OmniDriver.IndyVoltageSample* p) => p->construct();
	internal unsafe static void IndyVoltageSample_Assign(OmniDriver.IndyVoltageSample* p, OmniDriver.IndyVoltageSample* other) => p->assign(other);
	internal unsafe static int IndyVoltageSample_getChannel(OmniDriver.IndyVoltageSample* p) => p->getChannel();
	internal unsafe static int IndyVoltageSample_getCounts(OmniDriver.IndyVoltageSample* p) => p->getCounts();
	internal unsafe static float IndyVoltageSample_getVolts(OmniDriver.IndyVoltageSample* p) => p->getVolts();
}
