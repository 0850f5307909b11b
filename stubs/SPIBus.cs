// Stand-in for the native OmniDriver library's SPIBus (not the product's code).
namespace OmniDriver
{
	// A handle with no calls of its own: it is only made, copied and released.
	public unsafe struct SPIBus
	{
		public SPIBus* construct()
		{
			this = default;
			fixed (SPIBus* self = &this)
			{
				return self;
			}
		}

		public void copy(SPIBus* other) => this = *other;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.SPIBus* SPIBus(OmniDriver.SPIBus* p) => p->construct();
	internal unsafe static void SPIBus_copy(OmniDriver.SPIBus* p, OmniDriver.SPIBus* other) => p->copy(other);
}
