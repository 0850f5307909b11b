// Stand-in for the native OmniDriver library's Detector (not the product's code).
namespace OmniDriver
{
	public unsafe struct Detector
	{
		// A detector object describes the simulated device's detector, which is defined.
		private const short DefinedByDefault = 1;

		private short defined;
		private short lensInstalled;

		public Detector* Detector_Constructor()
		{
			this = default;
			defined = DefinedByDefault;
			fixed (Detector* self = &this)
			{
				return self;
			}
		}

		public void Detector_copy_Constructor(Detector* other) => this = *other;

		public short isDefined() => defined;

		public short isLensInstalled() => lensInstalled;

		public void setLensInstalled(short installed) => lensInstalled = installed;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.Detector* Detector_Detector(OmniDriver.Detector* p) => p->Detector_Constructor();
	internal unsafe static void Detector_assign(OmniDriver.Detector* p, OmniDriver.Detector* other) => p->Detector_copy_Constructor(other);
	internal unsafe static short Detector_isDefined(OmniDriver.Detector* p) => p->isDefined();
	internal unsafe static short Detector_isLensInstalled(OmniDriver.Detector* p) => p->isLensInstalled();
	internal unsafe static void Detector_setLensInstalled(OmniDriver.Detector* p, short installed) => p->setLensInstalled(installed);
}
