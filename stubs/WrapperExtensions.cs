// Stand-in for the native OmniDriver library's WrapperExtensions (not the product's code).
namespace OmniDriver
{
	// Channels, saturation intensity and raw spectrum mode of the spectrometers on the simulated
	// bus (SimulatedBus in Wrapper.cs); an index that does not exist answers 0.
	public unsafe struct WrapperExtensions
	{
		private fixed int saturationIntensity[SimulatedBus.SpectrometerCount];
		private short rawSpectrumMode;

		public WrapperExtensions* construct()
		{
			this = default;
			for (var i = 0; i < SimulatedBus.SpectrometerCount; i++)
			{
				saturationIntensity[i] = SimulatedBus.MaximumIntensity(i);
			}
			fixed (WrapperExtensions* self = &this)
			{
				return self;
			}
		}

		public void copy(WrapperExtensions* other) => this = *other;

		public int getNumberOfChannels(int spectrometerIndex) => SimulatedBus.Channels(spectrometerIndex);

		public short isChannelEnabled(int spectrometerIndex, int channelIndex) => channelIndex >= 0 && channelIndex < getNumberOfChannels(spectrometerIndex) && (SimulatedBus.EnabledChannelMask(spectrometerIndex) >> channelIndex & 1) != 0 ? (short)1 : (short)0;

		public int getNumberOfEnabledChannels(int spectrometerIndex)
		{
			var count = 0;
			for (var ch = 0; ch < getNumberOfChannels(spectrometerIndex); ch++)
			{
				count += isChannelEnabled(spectrometerIndex, ch);
			}
			return count;
		}

		// A channel delivers valid spectra when it is there and enabled.
		public short isSpectrumValid(int spectrometerIndex, int channelIndex) => isChannelEnabled(spectrometerIndex, channelIndex);

		public short isSpectrumValid(int spectrometerIndex) => isSpectrumValid(spectrometerIndex, 0);

		public int getSaturationIntensity(int spectrometerIndex) => Exists(spectrometerIndex) ? saturationIntensity[spectrometerIndex] : 0;

		public short setSaturationIntensity(int spectrometerIndex, int saturationIntensity)
		{
			if (!Exists(spectrometerIndex))
			{
				return 0;
			}
			this.saturationIntensity[spectrometerIndex] = saturationIntensity;
			return 1;
		}

		public short enableRawSpectrumMode()
		{
			rawSpectrumMode = 1;
			return rawSpectrumMode;
		}

		public void disableRawSpectrumMode() => rawSpectrumMode = 0;

		// The stand-in has no demonstration to run.
		public void demonstrateBrilanorSpectrometer()
		{
		}

		private static bool Exists(int spectrometerIndex) => spectrometerIndex >= 0 && spectrometerIndex < SimulatedBus.SpectrometerCount;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.WrapperExtensions* WrapperExtensions(OmniDriver.WrapperExtensions* p) => p->construct();
	internal unsafe static void WrapperExtensions_copy(OmniDriver.WrapperExtensions* p, OmniDriver.WrapperExtensions* other) => p->copy(other);
	internal unsafe static short isSpectrumValid(OmniDriver.WrapperExtensions* p, int spectrometerIndex, int channelIndex) => p->isSpectrumValid(spectrometerIndex, channelIndex);
	internal unsafe static short isSpectrumValid(OmniDriver.WrapperExtensions* p, int spectrometerIndex) => p->isSpectrumValid(spectrometerIndex);
	internal unsafe static int getNumberOfChannels(OmniDriver.WrapperExtensions* p, int spectrometerIndex) => p->getNumberOfChannels(spectrometerIndex);
	internal unsafe static int getNumberOfEnabledChannels(OmniDriver.WrapperExtensions* p, int spectrometerIndex) => p->getNumberOfEnabledChannels(spectrometerIndex);
	internal unsafe static short isChannelEnabled(OmniDriver.WrapperExtensions* p, int spectrometerIndex, int channelIndex) => p->isChannelEnabled(spectrometerIndex, channelIndex);
	internal unsafe static int getSaturationIntensity(OmniDriver.WrapperExtensions* p, int spectrometerIndex) => p->getSaturationIntensity(spectrometerIndex);
	internal unsafe static short setSaturationIntensity(OmniDriver.WrapperExtensions* p, int spectrometerIndex, int saturationIntensity) => p->setSaturationIntensity(spectrometerIndex, saturationIntensity);
	internal unsafe static short enableRawSpectrumMode(OmniDriver.WrapperExtensions* p) => p->enableRawSpectrumMode();
	internal unsafe static void demonstrateBrilanorSpectrometer(OmniDriver.WrapperExtensions* p) => p->demonstrateBrilanorSpectrometer();
	internal unsafe static void disableRawSpectrumMode(OmniDriver.WrapperExtensions* p) => p->disableRawSpectrumMode();
}
