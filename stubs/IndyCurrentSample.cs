// Stand-in for the native OmniDriver library's IndyCurrentSample (not the product's code).
// A native sample holds its channel (an int at offset 0), then its ADC counts (an int at offset 4).
namespace OmniDriver
{
	// A reading of an Indy current input: its channel and ADC counts; the milliamps follow from the counts.
	public unsafe struct IndyCurrentSample
	{
		// The simulated current-input ADC: 0 mA at 0 counts up to its full scale at maximum counts.
		public const int InputMaximumCounts = 65535;
		public const double InputFullScaleMilliamps = 20.0;

		private int channel;
		private int counts;

		public IndyCurrentSample* construct()
		{
			this = default;
			fixed (IndyCurrentSample* self = &this)
			{
				return self;
			}
		}

		public void assign(IndyCurrentSample* other) => this = *other;

		public int getChannel() => channel;

		public int getCounts() => counts;

		public float getMilliamps() => (float)(counts * InputFullScaleMilliamps / InputMaximumCounts);
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.IndyCurrentSample* IndyCurrentSample_Construct(OmniDriver.IndyCurrentSample* p) => p->construct();
	internal unsafe static void IndyCurrentSample_Assign(OmniDriver.IndyCurrentSample* p, OmniDriver.IndyCurrentSample* other) => p->assign(other);
	internal unsafe static int IndyCurrentSample_getChannel(OmniDriver.IndyCurrentSample* p) => p->getChannel();
	internal unsafe static int IndyCurrentSample_getCounts(OmniDriver.IndyCurrentSample* p) => p->getCounts();
	internal unsafe static float IndyCurrentSample_getMilliamps(OmniDriver.IndyCurrentSample* p) => p->getMilliamps();
}
