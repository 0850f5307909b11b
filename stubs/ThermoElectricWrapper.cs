// Stand-in for the native OmniDriver library's ThermoElectricWrapper (not the product's code).
namespace OmniDriver
{
	// The wrapper's form of the TEC feature: it drives the same simulated cooler as a ThermoElectric,
	// which it holds inline, and also reads back the TEC and fan enables.
	public unsafe struct ThermoElectricWrapper
	{
		private ThermoElectric thermoElectric;

		public ThermoElectricWrapper* construct()
		{
			this = default;
			thermoElectric.construct();
			fixed (ThermoElectricWrapper* self = &this)
			{
				return self;
			}
		}

		public void assign(ThermoElectricWrapper* other) => this = *other;

		public int getSaturationIntensity() => thermoElectric.getSaturationIntensity();

		public void setTECEnable(short enable) => thermoElectric.setTECEnable(enable);

		public short getTECEnable() => thermoElectric.tecEnable;

		public void setFanEnable(short enable) => thermoElectric.setFanEnable(enable);

		public short getFanEnable() => thermoElectric.fanEnable;

		public double getDetectorTemperatureCelsius() => thermoElectric.getDetectorTemperatureCelsius();

		public double getDetectorTemperatureSetPointCelsius() => thermoElectric.getDetectorTemperatureSetPointCelsius();

		public void setDetectorSetPointCelsius(double point) => thermoElectric.setDetectorSetPointCelsius(point);

		public double getDetectorSetPointCelsius() => thermoElectric.getDetectorTemperatureSetPointCelsius();

		public double getSetPointMinimumCelsius() => thermoElectric.getSetPointMinimumCelsius();

		public double getSetPointMaximumCelsius() => thermoElectric.getSetPointMaximumCelsius();

		public double getSetPointIncrementCelsius() => thermoElectric.getSetPointIncrementCelsius();

		public short isSaveTECStateEnabled() => thermoElectric.isSaveTECStateEnabled();

		public void saveTECState() => thermoElectric.saveTECState();
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.ThermoElectricWrapper* construct(OmniDriver.ThermoElectricWrapper* p) => p->construct();
	internal unsafe static void assign(OmniDriver.ThermoElectricWrapper* p, OmniDriver.ThermoElectricWrapper* other) => p->assign(other);
	internal unsafe static int getSaturationIntensity(OmniDriver.ThermoElectricWrapper* p) => p->getSaturationIntensity();
	internal unsafe static void setTECEnable(OmniDriver.ThermoElectricWrapper* p, short enable) => p->setTECEnable(enable);
	internal unsafe static short getTECEnable(OmniDriver.ThermoElectricWrapper* p) => p->getTECEnable();
	internal unsafe static void setFanEnable(OmniDriver.ThermoElectricWrapper* p, short enable) => p->setFanEnable(enable);
	internal unsafe static short getFanEnable(OmniDriver.ThermoElectricWrapper* p) => p->getFanEnable();
	internal unsafe static double getDetectorTemperatureCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getDetectorTemperatureCelsius();
	internal unsafe static double getDetectorTemperatureSetPointCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getDetectorTemperatureSetPointCelsius();
	internal unsafe static void setDetectorSetPointCelsius(OmniDriver.ThermoElectricWrapper* p, double point) => p->setDetectorSetPointCelsius(point);
	internal unsafe static double getDetectorSetPointCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getDetectorSetPointCelsius();
	internal unsafe static double getSetPointMinimumCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getSetPointMinimumCelsius();
	internal unsafe static double getSetPointMaximumCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getSetPointMaximumCelsius();
	internal unsafe static double getSetPointIncrementCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getSetPointIncrementCelsius();
	internal unsafe static short isSaveTECStateEnabled(OmniDriver.ThermoElectricWrapper* p) => p->isSaveTECStateEnabled();
	internal unsafe static void saveTECState(OmniDriver.ThermoElectricWrapper* p) => p->saveTECState();
}

internal partial class Module1
{
	internal unsafe static OmniDriver.ThermoElectricWrapper* ThermoElectricWrapper_Construct(OmniDriver.ThermoElectricWrapper* p) => p->construct();
	internal unsafe static void ThermoElectricWrapper_Assign(OmniDriver.ThermoElectricWrapper* p, OmniDriver.ThermoElectricWrapper* other) => p->assign(other);
	internal unsafe static int ThermoElectricWrapper_getSaturationIntensity(OmniDriver.ThermoElectricWrapper* p) => p->getSaturationIntensity();
	internal unsafe static void ThermoElectricWrapper_setTECEnable(OmniDriver.ThermoElectricWrapper* p, short enable) => p->setTECEnable(enable);
	internal unsafe static short ThermoElectricWrapper_getTECEnable(OmniDriver.ThermoElectricWrapper* p) => p->getTECEnable();
	internal unsafe static void ThermoElectricWrapper_setFanEnable(OmniDriver.ThermoElectricWrapper* p, short enable) => p->setFanEnable(enable);
	internal unsafe static short ThermoElectricWrapper_getFanEnable(OmniDriver.ThermoElectricWrapper* p) => p->getFanEnable();
	internal unsafe static double ThermoElectricWrapper_getDetectorTemperatureCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getDetectorTemperatureCelsius();
	internal unsafe static double ThermoElectricWrapper_getDetectorTemperatureSetPointCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getDetectorTemperatureSetPointCelsius();
	internal unsafe static void ThermoElectricWrapper_setDetectorSetPointCelsius(OmniDriver.ThermoElectricWrapper* p, double point) => p->setDetectorSetPointCelsius(point);
	internal unsafe static double ThermoElectricWrapper_getDetectorSetPointCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getDetectorSetPointCelsius();
	internal unsafe static double ThermoElectricWrapper_getSetPointMinimumCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getSetPointMinimumCelsius();
	internal unsafe static double ThermoElectricWrapper_getSetPointMaximumCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getSetPointMaximumCelsius();
	internal unsafe static double ThermoElectricWrapper_getSetPointIncrementCelsius(OmniDriver.ThermoElectricWrapper* p) => p->getSetPointIncrementCelsius();
	internal unsafe static short ThermoElectricWrapper_isSaveTECStateEnabled(OmniDriver.ThermoElectricWrapper* p) => p->isSaveTECStateEnabled();
	internal unsafe static void ThermoElectricWrapper_saveTECState(OmniDriver.ThermoElectricWrapper* p) => p->saveTECState();
}
