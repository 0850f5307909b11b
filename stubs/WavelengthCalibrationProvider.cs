// Stand-in for the native OmniDriver library's WavelengthCalibrationProvider (not the product's code).
namespace OmniDriver
{
	// A handle with no calls of its own: it is only made, copied and released.
	public unsafe struct WavelengthCalibrationProvider
	{
		public WavelengthCalibrationProvider* construct()
		{
			this = default;
			fixed (WavelengthCalibrationProvider* self = &this)
			{
				return self;
			}
		}

		public void copy(WavelengthCalibrationProvider* other) => this = *other;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.WavelengthCalibrationProvider* WavelengthCalibrationProvider(OmniDriver.WavelengthCalibrationProvider* p) => p->construct();
	internal unsafe static void WavelengthCalibrationProvider_copy(OmniDriver.WavelengthCalibrationProvider* p, OmniDriver.WavelengthCalibrationProvider* other) => p->copy(other);
}
