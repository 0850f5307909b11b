// Stand-in for the native OmniDriver library's BoardTemperature (not the product's code).
namespace OmniDriver
{
	public unsafe struct BoardTemperature
	{
		public BoardTemperature* construct()
		{
			this = default;
			fixed (BoardTemperature* self = &this)
			{
				return self;
			}
		}

		public void assign(BoardTemperature* other) => this = *other;

		// The board's sensor reads the simulated world's temperature at each call.
		public double getBoardTemperatureCelsius() => SimulatedWorld.Celsius();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.BoardTemperature* BoardTemperature_BoardTemperature(OmniDriver.BoardTemperature* p) => p->construct();
	internal unsafe static void BoardTemperature_assign(OmniDriver.BoardTemperature* p, OmniDriver.BoardTemperature* other) => p->assign(other);
	internal unsafe static double BoardTemperature_getBoardTemperatureCelsius(OmniDriver.BoardTemperature* p) => p->getBoardTemperatureCelsius();
}
