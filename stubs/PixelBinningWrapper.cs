// Stand-in for the native OmniDriver library's PixelBinningWrapper (not the product's code).
namespace OmniDriver
{
	public unsafe struct PixelBinningWrapper
	{
		// What the setter reports when it has applied the value.
		public const int Applied = 1;

		// The pixel binning this wrapper drives, held inline.
		private PixelBinning binning;

		public PixelBinningWrapper* construct()
		{
			this = default;
			binning.construct();
			fixed (PixelBinningWrapper* self = &this)
			{
				return self;
			}
		}

		public void assign(PixelBinningWrapper* other) => this = *other;

		public int getPixelBinningFactor() => binning.getPixelBinningFactor();

		public int getMaximumBinningFactor() => binning.getMaximumBinningFactor();

		public int getMinimumBinningFactor() => binning.getMinimumBinningFactor();

		public int setPixelBinningFactor(int factor)
		{
			binning.setPixelBinningFactor(factor);
			return Applied;
		}

		public int getPixelCountForBinningFactor(int factor) => binning.getPixelCountForBinningFactor(factor);
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.PixelBinningWrapper* construct(OmniDriver.PixelBinningWrapper* p) => p->construct();
	internal unsafe static void assign(OmniDriver.PixelBinningWrapper* p, OmniDriver.PixelBinningWrapper* other) => p->assign(other);
	internal unsafe static int getPixelBinningFactor(OmniDriver.PixelBinningWrapper* p) => p->getPixelBinningFactor();
	internal unsafe static int getMaximumBinningFactor(OmniDriver.PixelBinningWrapper* p) => p->getMaximumBinningFactor();
	internal unsafe static int getMinimumBinningFactor(OmniDriver.PixelBinningWrapper* p) => p->getMinimumBinningFactor();
	internal unsafe static int setPixelBinningFactor(OmniDriver.PixelBinningWrapper* p, int factor) => p->setPixelBinningFactor(factor);
	internal unsafe static int getPixelCountForBinningFactor(OmniDriver.PixelBinningWrapper* p, int factor) => p->getPixelCountForBinningFactor(factor);
}

internal partial class Module1
{
	internal unsafe static OmniDriver.PixelBinningWrapper* PixelBinningWrapper_Construct(OmniDriver.PixelBinningWrapper* p) => p->construct();
	internal unsafe static void PixelBinningWrapper_Assign(OmniDriver.PixelBinningWrapper* p, OmniDriver.PixelBinningWrapper* other) => p->assign(other);
	internal unsafe static int PixelBinningWrapper_getPixelBinningFactor(OmniDriver.PixelBinningWrapper* p) => p->getPixelBinningFactor();
	internal unsafe static int PixelBinningWrapper_getMaximumBinningFactor(OmniDriver.PixelBinningWrapper* p) => p->getMaximumBinningFactor();
	internal unsafe static int PixelBinningWrapper_getMinimumBinningFactor(OmniDriver.PixelBinningWrapper* p) => p->getMinimumBinningFactor();
	internal unsafe static int PixelBinningWrapper_setPixelBinningFactor(OmniDriver.PixelBinningWrapper* p, int factor) => p->setPixelBinningFactor(factor);
	internal unsafe static int PixelBinningWrapper_getPixelCountForBinningFactor(OmniDriver.PixelBinningWrapper* p, int factor) => p->getPixelCountForBinningFactor(factor);
}
