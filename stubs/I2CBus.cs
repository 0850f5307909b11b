// Stand-in for the native OmniDriver library's I2CBus (not the product's code).
namespace OmniDriver
{
	// A handle with no calls of its own: it is only made, copied and released.
	public unsafe struct I2CBus
	{
		public I2CBus* I2CBus_Constructor()
		{
			this = default;
			fixed (I2CBus* self = &this)
			{
				return self;
			}
		}

		public void I2CBus_copy_Constructor(I2CBus* other) => this = *other;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.I2CBus* I2CBus_I2CBus(OmniDriver.I2CBus* p) => p->I2CBus_Constructor();
	internal unsafe static void I2CBus_assign(OmniDriver.I2CBus* p, OmniDriver.I2CBus* other) => p->I2CBus_copy_Constructor(other);
}
