// Stand-in for the native OmniDriver library's Version (not the product's code).
namespace OmniDriver
{
	// A handle with no calls of its own: it is only made, copied and released.
	public unsafe struct Version
	{
		public Version* construct()
		{
			this = default;
			fixed (Version* self = &this)
			{
				return self;
			}
		}

		public void copy(Version* other) => this = *other;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.Version* Version(OmniDriver.Version* p) => p->construct();
	internal unsafe static void Version_copy(OmniDriver.Version* p, OmniDriver.Version* other) => p->copy(other);
}
