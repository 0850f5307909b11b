// Stand-in for the native OmniDriver library's UV_VIS_LightSource (not the product's code).
namespace OmniDriver
{
	public unsafe struct UV_VIS_LightSource
	{
		// The simulated light source: lamp intensities set by 8-bit digital potentiometers.
		private const int LampIntensityMinimum = 0;
		private const int LampIntensityMaximum = 255;
		private const int LampIntensityIncrement = 1;
		private const int PotCount = 2;

		private short lampOn;
		private short visLampOn;
		private short visLampIntensity;
		private short uvLampIntensity;
		private fixed int potValues[PotCount];
		private fixed int powerUpPotValues[PotCount];

		public UV_VIS_LightSource* construct()
		{
			this = default;
			visLampIntensity = (short)LampIntensityMinimum;
			uvLampIntensity = (short)LampIntensityMinimum;
			fixed (UV_VIS_LightSource* self = &this)
			{
				return self;
			}
		}

		public void copy(UV_VIS_LightSource* other) => this = *other;

		public void setLampOn(short on) => lampOn = on;
		public short isLampOn() => lampOn;
		public void setVisLampOn(short on) => visLampOn = on;
		public short isVisLampOn() => visLampOn;

		public void setVisLampIntensity(short intensity) => visLampIntensity = ClampIntensity(intensity);
		public short getVisLampIntensity() => visLampIntensity;
		public void setUVLampIntensity(short intensity) => uvLampIntensity = ClampIntensity(intensity);
		public short getUVLampIntensity() => uvLampIntensity;

		public int getLampIntensityMinimum() => LampIntensityMinimum;
		public int getLampIntensityMaximum() => LampIntensityMaximum;
		public int getLampIntensityIncrement() => LampIntensityIncrement;

		public void setPOTValue(int pot, int value)
		{
			if ((uint)pot < PotCount)
			{
				potValues[pot] = value;
			}
		}

		// Makes the current potentiometer values the ones the source powers up with.
		public void setPowerUpPOTValues()
		{
			for (var pot = 0; pot < PotCount; pot++)
			{
				powerUpPotValues[pot] = potValues[pot];
			}
		}

		private short ClampIntensity(short intensity)
		{
			if (intensity < getLampIntensityMinimum())
			{
				return (short)getLampIntensityMinimum();
			}
			if (intensity > getLampIntensityMaximum())
			{
				return (short)getLampIntensityMaximum();
			}
			return intensity;
		}
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.UV_VIS_LightSource* UV_VIS_LightSource(OmniDriver.UV_VIS_LightSource* p) => p->construct();
	internal unsafe static void UV_VIS_LightSource_copy(OmniDriver.UV_VIS_LightSource* p, OmniDriver.UV_VIS_LightSource* other) => p->copy(other);
	internal unsafe static void setLampOn(OmniDriver.UV_VIS_LightSource* p, short on) => p->setLampOn(on);
	internal unsafe static short isLampOn(OmniDriver.UV_VIS_LightSource* p) => p->isLampOn();
	internal unsafe static void setVisLampOn(OmniDriver.UV_VIS_LightSource* p, short on) => p->setVisLampOn(on);
	internal unsafe static short isVisLampOn(OmniDriver.UV_VIS_LightSource* p) => p->isVisLampOn();
	internal unsafe static void setVisLampIntensity(OmniDriver.UV_VIS_LightSource* p, short intensity) => p->setVisLampIntensity(intensity);
	internal unsafe static short getVisLampIntensity(OmniDriver.UV_VIS_LightSource* p) => p->getVisLampIntensity();
	internal unsafe static void setUVLampIntensity(OmniDriver.UV_VIS_LightSource* p, short intensity) => p->setUVLampIntensity(intensity);
	internal unsafe static short getUVLampIntensity(OmniDriver.UV_VIS_LightSource* p) => p->getUVLampIntensity();
	internal unsafe static int getLampIntensityMinimum(OmniDriver.UV_VIS_LightSource* p) => p->getLampIntensityMinimum();
	internal unsafe static int getLampIntensityMaximum(OmniDriver.UV_VIS_LightSource* p) => p->getLampIntensityMaximum();
	internal unsafe static int getLampIntensityIncrement(OmniDriver.UV_VIS_LightSource* p) => p->getLampIntensityIncrement();
	internal unsafe static void setPOTValue(OmniDriver.UV_VIS_LightSource* p, int pot, int value) => p->setPOTValue(pot, value);
	internal unsafe static void setPowerUpPOTValues(OmniDriver.UV_VIS_LightSource* p) => p->setPowerUpPOTValues();
}
