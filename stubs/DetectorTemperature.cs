// Stand-in for the native OmniDriver library's DetectorTemperature (not the product's code).
namespace OmniDriver
{
	public unsafe struct DetectorTemperature
	{
		public DetectorTemperature* DetectorTemperature_Constructor()
		{
			this = default;
			fixed (DetectorTemperature* self = &this)
			{
				return self;
			}
		}

		public DetectorTemperature* DetectorTemperature_copy_Constructor(DetectorTemperature* other)
		{
			this = *other;
			fixed (DetectorTemperature* self = &this)
			{
				return self;
			}
		}

		// An uncooled detector reads the simulated world's temperature at each call.
		public double getDetectorTemperatureCelsius() => SimulatedWorld.Celsius();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.DetectorTemperature* DetectorTemperature_DetectorTemperature(OmniDriver.DetectorTemperature* p) => p->DetectorTemperature_Constructor();
	internal unsafe static OmniDriver.DetectorTemperature* DetectorTemperature_assign(OmniDriver.DetectorTemperature* p, OmniDriver.DetectorTemperature* other) => p->DetectorTemperature_copy_Constructor(other);
	internal unsafe static double DetectorTemperature_getDetectorTemperatureCelsius(OmniDriver.DetectorTemperature* p) => p->getDetectorTemperatureCelsius();
}
