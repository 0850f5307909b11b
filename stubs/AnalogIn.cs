// Stand-in for the native OmniDriver library's AnalogIn (not the product's code).
namespace OmniDriver
{
	public unsafe struct AnalogIn
	{
		public AnalogIn* construct()
		{
			this = default;
			fixed (AnalogIn* self = &this)
			{
				return self;
			}
		}

		public void assign(AnalogIn* other) => this = *other;

		/// <summary>
		/// Gives the simulated world's voltage, not a device's analog input reading.
		/// </summary>
		public double getVoltageIn() => SimulatedWorld.Volts();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.AnalogIn* construct(OmniDriver.AnalogIn* p) => p->construct();
	internal unsafe static void assign(OmniDriver.AnalogIn* p, OmniDriver.AnalogIn* other) => p->assign(other);
	internal unsafe static double getVoltageIn(OmniDriver.AnalogIn* p) => p->getVoltageIn();
}
