// Stand-in for the native OmniDriver library's NonlinearityCorrectionProvider (not the product's code).
namespace OmniDriver
{
	// A handle with no calls of its own: it is only made, copied and released.
	public unsafe struct NonlinearityCorrectionProvider
	{
		public NonlinearityCorrectionProvider* construct()
		{
			this = default;
			fixed (NonlinearityCorrectionProvider* self = &this)
			{
				return self;
			}
		}

		public void copy(NonlinearityCorrectionProvider* other) => this = *other;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.NonlinearityCorrectionProvider* NonlinearityCorrectionProvider(OmniDriver.NonlinearityCorrectionProvider* p) => p->construct();
	internal unsafe static void NonlinearityCorrectionProvider_copy(OmniDriver.NonlinearityCorrectionProvider* p, OmniDriver.NonlinearityCorrectionProvider* other) => p->copy(other);
}
