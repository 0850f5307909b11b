// Stand-in for the native OmniDriver library's PixelBinning (not the product's code).
namespace OmniDriver
{
	public unsafe struct PixelBinning
	{
		// The simulated detector and the binning factors it supports.
		public const int UnbinnedPixelCount = 512;
		public const int MinimumBinningFactor = 1;
		public const int MaximumBinningFactor = 4;

		private int binningFactor;

		public PixelBinning* construct()
		{
			this = default;
			binningFactor = getMinimumBinningFactor();
			fixed (PixelBinning* self = &this)
			{
				return self;
			}
		}

		public void assign(PixelBinning* other) => this = *other;

		public int getPixelBinningFactor() => binningFactor;

		public int getMaximumBinningFactor() => MaximumBinningFactor;

		public int getMinimumBinningFactor() => MinimumBinningFactor;

		public void setPixelBinningFactor(int factor)
		{
			binningFactor = System.Math.Min(System.Math.Max(factor, getMinimumBinningFactor()), getMaximumBinningFactor());
		}

		// A factor of zero or less gives the raw detector length.
		public int getPixelCountForBinningFactor(int factor) => factor > 0 ? UnbinnedPixelCount / factor : UnbinnedPixelCount;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.PixelBinning* construct(OmniDriver.PixelBinning* p) => p->construct();
	internal unsafe static void assign(OmniDriver.PixelBinning* p, OmniDriver.PixelBinning* other) => p->assign(other);
	internal unsafe static int getPixelBinningFactor(OmniDriver.PixelBinning* p) => p->getPixelBinningFactor();
	internal unsafe static int getMaximumBinningFactor(OmniDriver.PixelBinning* p) => p->getMaximumBinningFactor();
	internal unsafe static int getMinimumBinningFactor(OmniDriver.PixelBinning* p) => p->getMinimumBinningFactor();
	internal unsafe static void setPixelBinningFactor(OmniDriver.PixelBinning* p, int factor) => p->setPixelBinningFactor(factor);
	internal unsafe static int getPixelCountForBinningFactor(OmniDriver.PixelBinning* p, int factor) => p->getPixelCountForBinningFactor(factor);
}

internal partial class Module1
{
	internal unsafe static OmniDriver.PixelBinning* PixelBinning_Construct(OmniDriver.PixelBinning* p) => p->construct();
	internal unsafe static void PixelBinning_Assign(OmniDriver.PixelBinning* p, OmniDriver.PixelBinning* other) => p->assign(other);
	internal unsafe static int PixelBinning_getPixelBinningFactor(OmniDriver.PixelBinning* p) => p->getPixelBinningFactor();
	internal unsafe static int PixelBinning_getMaximumBinningFactor(OmniDriver.PixelBinning* p) => p->getMaximumBinningFactor();
	internal unsafe static int PixelBinning_getMinimumBinningFactor(OmniDriver.PixelBinning* p) => p->getMinimumBinningFactor();
	internal unsafe static void PixelBinning_setPixelBinningFactor(OmniDriver.PixelBinning* p, int factor) => p->setPixelBinningFactor(factor);
	internal unsafe static int PixelBinning_getPixelCountForBinningFactor(OmniDriver.PixelBinning* p, int factor) => p->getPixelCountForBinningFactor(factor);
}
