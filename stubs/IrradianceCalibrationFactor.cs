// Stand-in for the native OmniDriver library's IrradianceCalibrationFactor (not the product's code).
namespace OmniDriver
{
	public unsafe struct IrradianceCalibrationFactor
	{
		private double collectionArea;
		private short collectionAreaSet;

		public IrradianceCalibrationFactor* IrradianceCalibrationFactor_Constructor()
		{
			this = default;
			fixed (IrradianceCalibrationFactor* self = &this)
			{
				return self;
			}
		}

		public void IrradianceCalibrationFactor_copy_Constructor(IrradianceCalibrationFactor* other) => this = *other;

		public double getCollectionArea() => collectionArea;

		public void setCollectionArea(double area)
		{
			collectionArea = area;
			collectionAreaSet = 1;
		}

		public short hasCollectionArea() => collectionAreaSet;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.IrradianceCalibrationFactor* IrradianceCalibrationFactor_IrradianceCalibrationFactor(OmniDriver.IrradianceCalibrationFactor* p) => p->IrradianceCalibrationFactor_Constructor();
	internal unsafe static void IrradianceCalibrationFactor_assign(OmniDriver.IrradianceCalibrationFactor* p, OmniDriver.IrradianceCalibrationFactor* other) => p->IrradianceCalibrationFactor_copy_Constructor(other);
	internal unsafe static double IrradianceCalibrationFactor_getCollectionArea(OmniDriver.IrradianceCalibrationFactor* p) => p->getCollectionArea();
	internal unsafe static void IrradianceCalibrationFactor_setCollectionArea(OmniDriver.IrradianceCalibrationFactor* p, double area) => p->setCollectionArea(area);
	internal unsafe static short IrradianceCalibrationFactor_hasCollectionArea(OmniDriver.IrradianceCalibrationFactor* p) => p->hasCollectionArea();
}
