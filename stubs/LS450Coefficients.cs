// Stand-in for the native OmniDriver library's LS450Coefficients (not the product's code).
namespace OmniDriver
{
	public unsafe struct LS450Coefficients
	{
		private double temperatureCalibrationConstant0;
		private double temperatureCalibrationConstant1;
		private double o2_IO_No;
		private double o2_IO_0;
		private double o2_IO_1;
		private double o2_IO_2;
		private double o2_K_No;
		private double o2_K_0;
		private double o2_K_1;
		private double o2_K_2;
		private double o2_K1_No;
		private double o2_K1_0;
		private double o2_K1_1;
		private double o2_K1_2;
		private double o2_K2_No;
		private double o2_K2_0;
		private double o2_K2_1;
		private double o2_K2_2;

		public LS450Coefficients* LS450Coefficients_Constructor()
		{
			this = default;
			fixed (LS450Coefficients* self = &this)
			{
				return self;
			}
		}

		public void LS450Coefficients_copy_Constructor(LS450Coefficients* other) => this = *other;

		public double getTemperatureCalibrationConstant0() => temperatureCalibrationConstant0;
		public void setTemperatureCalibrationConstant0(double value) => temperatureCalibrationConstant0 = value;
		public double getTemperatureCalibrationConstant1() => temperatureCalibrationConstant1;
		public void setTemperatureCalibrationConstant1(double value) => temperatureCalibrationConstant1 = value;
		public double geto2_IO_No() => o2_IO_No;
		public void seto2_IO_No(double value) => o2_IO_No = value;
		public double geto2_IO_0() => o2_IO_0;
		public void seto2_IO_0(double value) => o2_IO_0 = value;
		public double geto2_IO_1() => o2_IO_1;
		public void seto2_IO_1(double value) => o2_IO_1 = value;
		public double geto2_IO_2() => o2_IO_2;
		public void seto2_IO_2(double value) => o2_IO_2 = value;
		public double geto2_K_No() => o2_K_No;
		public void seto2_K_No(double value) => o2_K_No = value;
		public double geto2_K_0() => o2_K_0;
		public void seto2_K_0(double value) => o2_K_0 = value;
		public double geto2_K_1() => o2_K_1;
		public void seto2_K_1(double value) => o2_K_1 = value;
		public double geto2_K_2() => o2_K_2;
		public void seto2_K_2(double value) => o2_K_2 = value;
		public double geto2_K1_No() => o2_K1_No;
		public void seto2_K1_No(double value) => o2_K1_No = value;
		public double geto2_K1_0() => o2_K1_0;
		public void seto2_K1_0(double value) => o2_K1_0 = value;
		public double geto2_K1_1() => o2_K1_1;
		public void seto2_K1_1(double value) => o2_K1_1 = value;
		public double geto2_K1_2() => o2_K1_2;
		public void seto2_K1_2(double value) => o2_K1_2 = value;
		public double geto2_K2_No() => o2_K2_No;
		public void seto2_K2_No(double value) => o2_K2_No = value;
		public double geto2_K2_0() => o2_K2_0;
		public void seto2_K2_0(double value) => o2_K2_0 = value;
		public double geto2_K2_1() => o2_K2_1;
		public void seto2_K2_1(double value) => o2_K2_1 = value;
		public double geto2_K2_2() => o2_K2_2;
		public void seto2_K2_2(double value) => o2_K2_2 = value;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.LS450Coefficients* LS450Coefficients_LS450Coefficients(OmniDriver.LS450Coefficients* p) => p->LS450Coefficients_Constructor();
	internal unsafe static void LS450Coefficients_assign(OmniDriver.LS450Coefficients* p, OmniDriver.LS450Coefficients* other) => p->LS450Coefficients_copy_Constructor(other);
	internal unsafe static double LS450Coefficients_getTemperatureCalibrationConstant0(OmniDriver.LS450Coefficients* p) => p->getTemperatureCalibrationConstant0();
	internal unsafe static void LS450Coefficients_setTemperatureCalibrationConstant0(OmniDriver.LS450Coefficients* p, double value) => p->setTemperatureCalibrationConstant0(value);
	internal unsafe static double LS450Coefficients_getTemperatureCalibrationConstant1(OmniDriver.LS450Coefficients* p) => p->getTemperatureCalibrationConstant1();
	internal unsafe static void LS450Coefficients_setTemperatureCalibrationConstant1(OmniDriver.LS450Coefficients* p, double value) => p->setTemperatureCalibrationConstant1(value);
	internal unsafe static double LS450Coefficients_geto2_IO_No(OmniDriver.LS450Coefficients* p) => p->geto2_IO_No();
	internal unsafe static void LS450Coefficients_seto2_IO_No(OmniDriver.LS450Coefficients* p, double value) => p->seto2_IO_No(value);
	internal unsafe static double LS450Coefficients_geto2_IO_0(OmniDriver.LS450Coefficients* p) => p->geto2_IO_0();
	internal unsafe static void LS450Coefficients_seto2_IO_0(OmniDriver.LS450Coefficients* p, double value) => p->seto2_IO_0(value);
	internal unsafe static double LS450Coefficients_geto2_IO_1(OmniDriver.LS450Coefficients* p) => p->geto2_IO_1();
	internal unsafe static void LS450Coefficients_seto2_IO_1(OmniDriver.LS450Coefficients* p, double value) => p->seto2_IO_1(value);
	internal unsafe static double LS450Coefficients_geto2_IO_2(OmniDriver.LS450Coefficients* p) => p->geto2_IO_2();
	internal unsafe static void LS450Coefficients_seto2_IO_2(OmniDriver.LS450Coefficients* p, double value) => p->seto2_IO_2(value);
	internal unsafe static double LS450Coefficients_geto2_K_No(OmniDriver.LS450Coefficients* p) => p->geto2_K_No();
	internal unsafe static void LS450Coefficients_seto2_K_No(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K_No(value);
	internal unsafe static double LS450Coefficients_geto2_K_0(OmniDriver.LS450Coefficients* p) => p->geto2_K_0();
	internal unsafe static void LS450Coefficients_seto2_K_0(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K_0(value);
	internal unsafe static double LS450Coefficients_geto2_K_1(OmniDriver.LS450Coefficients* p) => p->geto2_K_1();
	internal unsafe static void LS450Coefficients_seto2_K_1(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K_1(value);
	internal unsafe static double LS450Coefficients_geto2_K_2(OmniDriver.LS450Coefficients* p) => p->geto2_K_2();
	internal unsafe static void LS450Coefficients_seto2_K_2(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K_2(value);
	internal unsafe static double LS450Coefficients_geto2_K1_No(OmniDriver.LS450Coefficients* p) => p->geto2_K1_No();
	internal unsafe static void LS450Coefficients_seto2_K1_No(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K1_No(value);
	internal unsafe static double LS450Coefficients_geto2_K1_0(OmniDriver.LS450Coefficients* p) => p->geto2_K1_0();
	internal unsafe static void LS450Coefficients_seto2_K1_0(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K1_0(value);
	internal unsafe static double LS450Coefficients_geto2_K1_1(OmniDriver.LS450Coefficients* p) => p->geto2_K1_1();
	internal unsafe static void LS450Coefficients_seto2_K1_1(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K1_1(value);
	internal unsafe static double LS450Coefficients_geto2_K1_2(OmniDriver.LS450Coefficients* p) => p->geto2_K1_2();
	internal unsafe static void LS450Coefficients_seto2_K1_2(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K1_2(value);
	internal unsafe static double LS450Coefficients_geto2_K2_No(OmniDriver.LS450Coefficients* p) => p->geto2_K2_No();
	internal unsafe static void LS450Coefficients_seto2_K2_No(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K2_No(value);
	internal unsafe static double LS450Coefficients_geto2_K2_0(OmniDriver.LS450Coefficients* p) => p->geto2_K2_0();
	internal unsafe static void LS450Coefficients_seto2_K2_0(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K2_0(value);
	internal unsafe static double LS450Coefficients_geto2_K2_1(OmniDriver.LS450Coefficients* p) => p->geto2_K2_1();
	internal unsafe static void LS450Coefficients_seto2_K2_1(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K2_1(value);
	internal unsafe static double LS450Coefficients_geto2_K2_2(OmniDriver.LS450Coefficients* p) => p->geto2_K2_2();
	internal unsafe static void LS450Coefficients_seto2_K2_2(OmniDriver.LS450Coefficients* p, double value) => p->seto2_K2_2(value);
}
