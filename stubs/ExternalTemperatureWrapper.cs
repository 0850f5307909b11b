// Stand-in for the native OmniDriver library's ExternalTemperatureWrapper (not the product's code).
namespace OmniDriver
{
	public unsafe struct ExternalTemperatureWrapper
	{
		public ExternalTemperatureWrapper* construct()
		{
			this = default;
			fixed (ExternalTemperatureWrapper* self = &this)
			{
				return self;
			}
		}

		public void assign(ExternalTemperatureWrapper* other) => this = *other;

		// The external probe reads the simulated world's temperature at each call.
		public double getExternalTemperatureCelsius() => SimulatedWorld.Celsius();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.ExternalTemperatureWrapper* construct(OmniDriver.ExternalTemperatureWrapper* p) => p->construct();
	internal unsafe static void assign(OmniDriver.ExternalTemperatureWrapper* p, OmniDriver.ExternalTemperatureWrapper* other) => p->assign(other);
	internal unsafe static double getExternalTemperatureCelsius(OmniDriver.ExternalTemperatureWrapper* p) => p->getExternalTemperatureCelsius();
}

internal partial class Module1
{
	internal unsafe static OmniDriver.ExternalTemperatureWrapper* ExternalTemperatureWrapper_Construct(OmniDriver.ExternalTemperatureWrapper* p) => p->construct();
	internal unsafe static void ExternalTemperatureWrapper_Assign(OmniDriver.ExternalTemperatureWrapper* p, OmniDriver.ExternalTemperatureWrapper* other) => p->assign(other);
	internal unsafe static double ExternalTemperatureWrapper_getExternalTemperatureCelsius(OmniDriver.ExternalTemperatureWrapper* p) => p->getExternalTemperatureCelsius();
}
