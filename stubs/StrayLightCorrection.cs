// Stand-in for the native OmniDriver library's StrayLightCorrection (not the product's code).
namespace OmniDriver
{
	public unsafe struct StrayLightCorrection
	{
		// The number of channels whose stray-light constant the object keeps.
		private const int ChannelCount = 8;

		private fixed double strayLight[ChannelCount];

		public StrayLightCorrection* construct()
		{
			this = default;
			fixed (StrayLightCorrection* self = &this)
			{
				return self;
			}
		}

		public void copy(StrayLightCorrection* other) => this = *other;

		// A channel the object does not have reads 0 and ignores what is set for it.
		public double getStrayLight(int channel) => (uint)channel < ChannelCount ? strayLight[channel] : 0.0;

		public void setStrayLight(double value, int channel)
		{
			if ((uint)channel < ChannelCount)
			{
				strayLight[channel] = value;
			}
		}
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.StrayLightCorrection* StrayLightCorrection(OmniDriver.StrayLightCorrection* p) => p->construct();
	internal unsafe static void StrayLightCorrection_copy(OmniDriver.StrayLightCorrection* p, OmniDriver.StrayLightCorrection* other) => p->copy(other);
	internal unsafe static double getStrayLight(OmniDriver.StrayLightCorrection* p, int channel) => p->getStrayLight(channel);
	internal unsafe static void setStrayLight(OmniDriver.StrayLightCorrection* p, double value, int channel) => p->setStrayLight(value, channel);
}
