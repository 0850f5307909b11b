// Stand-in for the native OmniDriver library's Coefficients (not the product's code).
namespace OmniDriver
{
	// A plain set of calibration coefficients: wavelength polynomial, stray light, nonlinearity.
	public unsafe struct Coefficients
	{
		private double wlIntercept;
		private double wlFirst;
		private double wlSecond;
		private double wlThird;
		private double strayLight;
		private double strayLightSlope;
		private fixed double nlCoef[8];
		private int nlOrder;

		public Coefficients* construct()
		{
			this = default;
			fixed (Coefficients* self = &this)
			{
				return self;
			}
		}

		public void assign(Coefficients* other) => this = *other;

		public double getWlIntercept() => wlIntercept;

		public void setWlIntercept(double value) => wlIntercept = value;

		public double getWlFirst() => wlFirst;

		public void setWlFirst(double value) => wlFirst = value;

		public double getWlSecond() => wlSecond;

		public void setWlSecond(double value) => wlSecond = value;

		public double getWlThird() => wlThird;

		public void setWlThird(double value) => wlThird = value;

		public double getNlCoef0() => nlCoef[0];

		public void setNlCoef0(double value) => nlCoef[0] = value;

		public double getNlCoef1() => nlCoef[1];

		public void setNlCoef1(double value) => nlCoef[1] = value;

		public double getNlCoef2() => nlCoef[2];

		public void setNlCoef2(double value) => nlCoef[2] = value;

		public double getNlCoef3() => nlCoef[3];

		public void setNlCoef3(double value) => nlCoef[3] = value;

		public double getNlCoef4() => nlCoef[4];

		public void setNlCoef4(double value) => nlCoef[4] = value;

		public double getNlCoef5() => nlCoef[5];

		public void setNlCoef5(double value) => nlCoef[5] = value;

		public double getNlCoef6() => nlCoef[6];

		public void setNlCoef6(double value) => nlCoef[6] = value;

		public double getNlCoef7() => nlCoef[7];

		public void setNlCoef7(double value) => nlCoef[7] = value;

		public int getNlOrder() => nlOrder;

		public void setNlOrder(int value) => nlOrder = value;

		public double getStrayLight() => strayLight;

		public double getStrayLightSlope() => strayLightSlope;

		public void setStrayLight(double intercept, double slope)
		{
			strayLight = intercept;
			strayLightSlope = slope;
		}

		// A stray-light constant alone has no slope.
		public void setStrayLight(double value) => setStrayLight(value, 0.0);
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.Coefficients* Coefficients_Construct(OmniDriver.Coefficients* p) => p->construct();
	internal unsafe static void Coefficients_Assign(OmniDriver.Coefficients* p, OmniDriver.Coefficients* other) => p->assign(other);
	internal unsafe static double Coefficients_getWlIntercept(OmniDriver.Coefficients* p) => p->getWlIntercept();
	internal unsafe static void Coefficients_setWlIntercept(OmniDriver.Coefficients* p, double value) => p->setWlIntercept(value);
	internal unsafe static double Coefficients_getWlFirst(OmniDriver.Coefficients* p) => p->getWlFirst();
	internal unsafe static void Coefficients_setWlFirst(OmniDriver.Coefficients* p, double value) => p->setWlFirst(value);
	internal unsafe static double Coefficients_getWlSecond(OmniDriver.Coefficients* p) => p->getWlSecond();
	internal unsafe static void Coefficients_setWlSecond(OmniDriver.Coefficients* p, double value) => p->setWlSecond(value);
	internal unsafe static double Coefficients_getWlThird(OmniDriver.Coefficients* p) => p->getWlThird();
	internal unsafe static void Coefficients_setWlThird(OmniDriver.Coefficients* p, double value) => p->setWlThird(value);
	internal unsafe static double Coefficients_getNlCoef0(OmniDriver.Coefficients* p) => p->getNlCoef0();
	internal unsafe static void Coefficients_setNlCoef0(OmniDriver.Coefficients* p, double value) => p->setNlCoef0(value);
	internal unsafe static double Coefficients_getNlCoef1(OmniDriver.Coefficients* p) => p->getNlCoef1();
	internal unsafe static void Coefficients_setNlCoef1(OmniDriver.Coefficients* p, double value) => p->setNlCoef1(value);
	internal unsafe static double Coefficients_getNlCoef2(OmniDriver.Coefficients* p) => p->getNlCoef2();
	internal unsafe static void Coefficients_setNlCoef2(OmniDriver.Coefficients* p, double value) => p->setNlCoef2(value);
	internal unsafe static double Coefficients_getNlCoef3(OmniDriver.Coefficients* p) => p->getNlCoef3();
	internal unsafe static void Coefficients_setNlCoef3(OmniDriver.Coefficients* p, double value) => p->setNlCoef3(value);
	internal unsafe static double Coefficients_getNlCoef4(OmniDriver.Coefficients* p) => p->getNlCoef4();
	internal unsafe static void Coefficients_setNlCoef4(OmniDriver.Coefficients* p, double value) => p->setNlCoef4(value);
	internal unsafe static double Coefficients_getNlCoef5(OmniDriver.Coefficients* p) => p->getNlCoef5();
	internal unsafe static void Coefficients_setNlCoef5(OmniDriver.Coefficients* p, double value) => p->setNlCoef5(value);
	internal unsafe static double Coefficients_getNlCoef6(OmniDriver.Coefficients* p) => p->getNlCoef6();
	internal unsafe static void Coefficients_setNlCoef6(OmniDriver.Coefficients* p, double value) => p->setNlCoef6(value);
	internal unsafe static double Coefficients_getNlCoef7(OmniDriver.Coefficients* p) => p->getNlCoef7();
	internal unsafe static void Coefficients_setNlCoef7(OmniDriver.Coefficients* p, double value) => p->setNlCoef7(value);
	internal unsafe static int Coefficients_getNlOrder(OmniDriver.Coefficients* p) => p->getNlOrder();
	internal unsafe static void Coefficients_setNlOrder(OmniDriver.Coefficients* p, int value) => p->setNlOrder(value);
	internal unsafe static double Coefficients_getStrayLight(OmniDriver.Coefficients* p) => p->getStrayLight();
	internal unsafe static double Coefficients_getStrayLightSlope(OmniDriver.Coefficients* p) => p->getStrayLightSlope();
	internal unsafe static void Coefficients_setStrayLight(OmniDriver.Coefficients* p, double value) => p->setStrayLight(value);
	internal unsafe static void Coefficients_setStrayLight(OmniDriver.Coefficients* p, double intercept, double slope) => p->setStrayLight(intercept, slope);

}
