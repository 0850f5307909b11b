// Stand-in for the native OmniDriver library's ExternalTemperature (not the product's code).
namespace OmniDriver
{
	public unsafe struct ExternalTemperature
	{
		public ExternalTemperature* construct()
		{
			this = default;
			fixed (ExternalTemperature* self = &this)
			{
				return self;
			}
		}

		public void assign(ExternalTemperature* other) => this = *other;

		// The external probe reads the simulated world's temperature at each call.
		public double getExternalTemperatureCelsius() => SimulatedWorld.Celsius();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.ExternalTemperature* construct(OmniDriver.ExternalTemperature* p) => p->construct();
	internal unsafe static void assign(OmniDriver.ExternalTemperature* p, OmniDriver.ExternalTemperature* other) => p->assign(other);
	internal unsafe static double getExternalTemperatureCelsius(OmniDriver.ExternalTemperature* p) => p->getExternalTemperatureCelsius();
}

internal partial class Module1
{
	internal unsafe static OmniDriver.ExternalTemperature* ExternalTemperature_Construct(OmniDriver.ExternalTemperature* p) => p->construct();
	internal unsafe static void ExternalTemperature_Assign(OmniDriver.ExternalTemperature* p, OmniDriver.ExternalTemperature* other) => p->assign(other);
	internal unsafe static double ExternalTemperature_getExternalTemperatureCelsius(OmniDriver.ExternalTemperature* p) => p->getExternalTemperatureCelsius();
}
