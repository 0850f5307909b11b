// Stand-in for the native OmniDriver library's ThermoElectric (not the product's code).
using System;

namespace OmniDriver
{
	public unsafe struct ThermoElectric
	{
		// The simulated detector cooler.
		internal const double SetPointMinimumCelsius = -40.0;
		internal const double SetPointMaximumCelsius = 20.0;
		internal const double SetPointIncrementCelsius = 0.1;
		internal const double DefaultSetPointCelsius = -10.0;
		internal const int SaturationIntensityCounts = 65535;
		internal const short CanSaveTECState = 1;

		internal short tecEnable;
		internal short fanEnable;
		internal double setPointCelsius;
		internal int saturationIntensity;
		internal double savedSetPointCelsius;

		public ThermoElectric* construct()
		{
			this = default;
			setPointCelsius = DefaultSetPointCelsius;
			saturationIntensity = SaturationIntensityCounts;
			fixed (ThermoElectric* self = &this)
			{
				return self;
			}
		}

		public void assign(ThermoElectric* other) => this = *other;

		public int getSaturationIntensity() => saturationIntensity;

		public void setTECEnable(short enable) => tecEnable = enable;

		public void setFanEnable(short enable) => fanEnable = enable;

		// A detector cooled by an enabled TEC sits at its set point; otherwise it reads the simulated world.
		public double getDetectorTemperatureCelsius() => tecEnable != 0 ? setPointCelsius : SimulatedWorld.Celsius();

		public double getDetectorTemperatureSetPointCelsius() => setPointCelsius;

		public void setDetectorSetPointCelsius(double celsius) => setPointCelsius = Math.Min(Math.Max(celsius, getSetPointMinimumCelsius()), getSetPointMaximumCelsius());

		public double getSetPointMinimumCelsius() => SetPointMinimumCelsius;

		public double getSetPointMaximumCelsius() => SetPointMaximumCelsius;

		public double getSetPointIncrementCelsius() => SetPointIncrementCelsius;

		// Whether the driver can save the TEC state in EPROM: a property of the simulated cooler.
		public short isSaveTECStateEnabled() => CanSaveTECState;

		// Stores the current set point in the simulated EPROM, where the driver can save it.
		public void saveTECState()
		{
			if (isSaveTECStateEnabled() != 0)
			{
				savedSetPointCelsius = setPointCelsius;
			}
		}
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.ThermoElectric* construct(OmniDriver.ThermoElectric* p) => p->construct();
	internal unsafe static void assign(OmniDriver.ThermoElectric* p, OmniDriver.ThermoElectric* other) => p->assign(other);
	internal unsafe static int getSaturationIntensity(OmniDriver.ThermoElectric* p) => p->getSaturationIntensity();
	internal unsafe static void setTECEnable(OmniDriver.ThermoElectric* p, short enable) => p->setTECEnable(enable);
	internal unsafe static void setFanEnable(OmniDriver.ThermoElectric* p, short enable) => p->setFanEnable(enable);
	internal unsafe static double getDetectorTemperatureCelsius(OmniDriver.ThermoElectric* p) => p->getDetectorTemperatureCelsius();
	internal unsafe static double getDetectorTemperatureSetPointCelsius(OmniDriver.ThermoElectric* p) => p->getDetectorTemperatureSetPointCelsius();
	internal unsafe static void setDetectorSetPointCelsius(OmniDriver.ThermoElectric* p, double celsius) => p->setDetectorSetPointCelsius(celsius);
	internal unsafe static double getSetPointMinimumCelsius(OmniDriver.ThermoElectric* p) => p->getSetPointMinimumCelsius();
	internal unsafe static double getSetPointMaximumCelsius(OmniDriver.ThermoElectric* p) => p->getSetPointMaximumCelsius();
	internal unsafe static double getSetPointIncrementCelsius(OmniDriver.ThermoElectric* p) => p->getSetPointIncrementCelsius();
	internal unsafe static short isSaveTECStateEnabled(OmniDriver.ThermoElectric* p) => p->isSaveTECStateEnabled();
	internal unsafe static void saveTECState(OmniDriver.ThermoElectric* p) => p->saveTECState();
}

internal partial class Module1
{
	internal unsafe static OmniDriver.ThermoElectric* ThermoElectric_Construct(OmniDriver.ThermoElectric* p) => p->construct();
	internal unsafe static void ThermoElectric_Assign(OmniDriver.ThermoElectric* p, OmniDriver.ThermoElectric* other) => p->assign(other);
	internal unsafe static int ThermoElectric_getSaturationIntensity(OmniDriver.ThermoElectric* p) => p->getSaturationIntensity();
	internal unsafe static void ThermoElectric_setTECEnable(OmniDriver.ThermoElectric* p, short enable) => p->setTECEnable(enable);
	internal unsafe static void ThermoElectric_setFanEnable(OmniDriver.ThermoElectric* p, short enable) => p->setFanEnable(enable);
	internal unsafe static double ThermoElectric_getDetectorTemperatureCelsius(OmniDriver.ThermoElectric* p) => p->getDetectorTemperatureCelsius();
	internal unsafe static double ThermoElectric_getDetectorTemperatureSetPointCelsius(OmniDriver.ThermoElectric* p) => p->getDetectorTemperatureSetPointCelsius();
	internal unsafe static void ThermoElectric_setDetectorSetPointCelsius(OmniDriver.ThermoElectric* p, double celsius) => p->setDetectorSetPointCelsius(celsius);
	internal unsafe static double ThermoElectric_getSetPointMinimumCelsius(OmniDriver.ThermoElectric* p) => p->getSetPointMinimumCelsius();
	internal unsafe static double ThermoElectric_getSetPointMaximumCelsius(OmniDriver.ThermoElectric* p) => p->getSetPointMaximumCelsius();
	internal unsafe static double ThermoElectric_getSetPointIncrementCelsius(OmniDriver.ThermoElectric* p) => p->getSetPointIncrementCelsius();
	internal unsafe static short ThermoElectric_isSaveTECStateEnabled(OmniDriver.ThermoElectric* p) => p->isSaveTECStateEnabled();
	internal unsafe static void ThermoElectric_saveTECState(OmniDriver.ThermoElectric* p) => p->saveTECState();
}
