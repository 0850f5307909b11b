// Stand-in for the native OmniDriver library's Indy (not the product's code).
using System;

namespace OmniDriver
{
	// The simulated Indy I/O modules. A module or channel that the modules lack changes nothing and reads 0.
	public unsafe struct Indy
	{
		public const int IndyModules = 2;
		public const int VoltageOutputs = 2;
		public const int VoltageInputs = 4;
		public const int CurrentOutputs = 2;
		public const int CurrentInputs = 2;
		public const int ExcitationOutputs = 2;
		public const int IndyGPIO = 8;

		// Voltage outputs span 0 V (0 counts) to their full scale (maximum counts).
		public const int VoltageOutputMaximumCounts = 4095;
		public const double VoltageOutputFullScaleVolts = 10.0;

		// Current outputs: the uncalibrated DAC spans 0 mA (0 counts) to its full scale (maximum counts);
		// the 4 mA and 20 mA calibration counts then set the line that milliamps follow.
		public const int CurrentOutputMaximumCounts = 4095;
		public const double CurrentOutputFullScaleMilliamps = 24.0;
		public const double CalibrationLowMilliamps = 4.0;
		public const double CalibrationHighMilliamps = 20.0;

		private fixed int voltageOutputCounts[IndyModules * VoltageOutputs];
		private fixed int currentOutputCounts[IndyModules * CurrentOutputs];
		private fixed short currentOutputEnables[IndyModules * CurrentOutputs];
		private fixed int calibration4mACounts[IndyModules * CurrentOutputs];
		private fixed int calibration20mACounts[IndyModules * CurrentOutputs];
		private fixed float excitationVolts[IndyModules * ExcitationOutputs];
		private fixed short excitationEnables[IndyModules * ExcitationOutputs];
		private fixed int gpioOutputEnables[IndyModules];
		private fixed int gpioOutputValues[IndyModules];

		public Indy* Indy_Constructor()
		{
			this = default;
			for (var slot = 0; slot < IndyModules * CurrentOutputs; slot++)
			{
				calibration4mACounts[slot] = (int)Math.Round(CalibrationLowMilliamps / CurrentOutputFullScaleMilliamps * CurrentOutputMaximumCounts);
				calibration20mACounts[slot] = (int)Math.Round(CalibrationHighMilliamps / CurrentOutputFullScaleMilliamps * CurrentOutputMaximumCounts);
			}
			fixed (Indy* self = &this)
			{
				return self;
			}
		}

		public void Indy_copy_Constructor(Indy* other) => this = *other;

		public int getNumberOfIndyModules() => IndyModules;

		public int getNumberOfVoltageOutputs(int module) => IsModule(module) ? VoltageOutputs : 0;

		public int getNumberOfVoltageInputs(int module) => IsModule(module) ? VoltageInputs : 0;

		public int getNumberOfCurrentOutputs(int module) => IsModule(module) ? CurrentOutputs : 0;

		public int getNumberOfCurrentInputs(int module) => IsModule(module) ? CurrentInputs : 0;

		public int getNumberOfIndyGPIO(int module) => IsModule(module) ? IndyGPIO : 0;

		public int getVoltageOutputMaximumCounts(int module, int channel) => Slot(module, channel, VoltageOutputs) >= 0 ? VoltageOutputMaximumCounts : 0;

		public int getCurrentOutputMaximumCounts(int module, int channel) => Slot(module, channel, CurrentOutputs) >= 0 ? CurrentOutputMaximumCounts : 0;

		// Nothing drives the simulated pins from outside: an input reads low, a pin enabled as an output reads back its driven value.
		public int getIndyGPIOInputValues(int module) => getIndyGPIOOutputValues(module) & getIndyGPIOOutputEnables(module);

		public int getIndyGPIOOutputValues(int module) => IsModule(module) ? gpioOutputValues[module] : 0;

		public int getIndyGPIOOutputEnables(int module) => IsModule(module) ? gpioOutputEnables[module] : 0;

		public short getExcitationEnable(int module, int channel)
		{
			var slot = Slot(module, channel, ExcitationOutputs);
			return slot >= 0 ? excitationEnables[slot] : (short)0;
		}

		public float getExcitationVoltage(int module, int channel)
		{
			var slot = Slot(module, channel, ExcitationOutputs);
			return slot >= 0 ? excitationVolts[slot] : 0;
		}

		public int getCurrentOutputCalibration4mA(int module, int channel)
		{
			var slot = Slot(module, channel, CurrentOutputs);
			return slot >= 0 ? calibration4mACounts[slot] : 0;
		}

		public int getCurrentOutputCalibration20mA(int module, int channel)
		{
			var slot = Slot(module, channel, CurrentOutputs);
			return slot >= 0 ? calibration20mACounts[slot] : 0;
		}

		public void setVoltageOutputVolts(int module, int channel, float volts)
		{
			setVoltageOutputCounts(module, channel, (int)Math.Round(volts / VoltageOutputFullScaleVolts * getVoltageOutputMaximumCounts(module, channel)));
		}

		public void setVoltageOutputCounts(int module, int channel, int counts)
		{
			var slot = Slot(module, channel, VoltageOutputs);
			if (slot >= 0)
			{
				voltageOutputCounts[slot] = Clamp(counts, getVoltageOutputMaximumCounts(module, channel));
			}
		}

		// Milliamps follow the line through the channel's 4 mA and 20 mA calibration counts.
		public void setCurrentOutputMilliamps(int module, int channel, float milliamps)
		{
			var low = getCurrentOutputCalibration4mA(module, channel);
			var high = getCurrentOutputCalibration20mA(module, channel);
			var counts = low + (milliamps - CalibrationLowMilliamps) * (high - low) / (CalibrationHighMilliamps - CalibrationLowMilliamps);
			setCurrentOutputCounts(module, channel, (int)Math.Round(counts));
		}

		public void setCurrentOutputCounts(int module, int channel, int counts)
		{
			var slot = Slot(module, channel, CurrentOutputs);
			if (slot >= 0)
			{
				currentOutputCounts[slot] = Clamp(counts, getCurrentOutputMaximumCounts(module, channel));
			}
		}

		// Configures the pins in mask: which are outputs, and the values they drive.
		public void setIndyGPIOConfiguration(int module, int outputEnables, int outputValues, int mask)
		{
			if (IsModule(module))
			{
				gpioOutputEnables[module] = Merge(gpioOutputEnables[module], outputEnables, mask);
				gpioOutputValues[module] = Merge(gpioOutputValues[module], outputValues, mask);
			}
		}

		// Sets the values that the pins in mask drive.
		public void setIndyGPIOOutputValues(int module, int outputValues, int mask)
		{
			if (IsModule(module))
			{
				gpioOutputValues[module] = Merge(gpioOutputValues[module], outputValues, mask);
			}
		}

		public void setCurrentOutputEnable(int module, int channel, short enable)
		{
			var slot = Slot(module, channel, CurrentOutputs);
			if (slot >= 0)
			{
				currentOutputEnables[slot] = enable;
			}
		}

		public void setExcitationVoltage(int module, int channel, float volts)
		{
			var slot = Slot(module, channel, ExcitationOutputs);
			if (slot >= 0)
			{
				excitationVolts[slot] = volts;
			}
		}

		public void setExcitationEnable(int module, int channel, short enable)
		{
			var slot = Slot(module, channel, ExcitationOutputs);
			if (slot >= 0)
			{
				excitationEnables[slot] = enable;
			}
		}

		public void setCurrentOutputCalibration4mA(int module, int channel, int counts)
		{
			var slot = Slot(module, channel, CurrentOutputs);
			if (slot >= 0)
			{
				calibration4mACounts[slot] = Clamp(counts, getCurrentOutputMaximumCounts(module, channel));
			}
		}

		public void setCurrentOutputCalibration20mA(int module, int channel, int counts)
		{
			var slot = Slot(module, channel, CurrentOutputs);
			if (slot >= 0)
			{
				calibration20mACounts[slot] = Clamp(counts, getCurrentOutputMaximumCounts(module, channel));
			}
		}

		private static bool IsModule(int module) => module >= 0 && module < IndyModules;

		// The index of a module's channel in the per-channel buffers, or -1 where there is no such channel.
		private static int Slot(int module, int channel, int channels) => IsModule(module) && channel >= 0 && channel < channels ? module * channels + channel : -1;

		private static int Clamp(int counts, int maximumCounts) => Math.Min(Math.Max(counts, 0), maximumCounts);

		// The bits of register outside mask, with those of bits inside it, on the module's pins.
		private static int Merge(int register, int bits, int mask) => (register & ~mask | bits & mask) & ((1 << IndyGPIO) - 1);
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.Indy* Indy_Indy(OmniDriver.Indy* p) => p->Indy_Constructor();
	internal unsafe static void Indy_assign(OmniDriver.Indy* p, OmniDriver.Indy* other) => p->Indy_copy_Constructor(other);
	internal unsafe static int Indy_getNumberOfIndyModules(OmniDriver.Indy* p) => p->getNumberOfIndyModules();
	internal unsafe static int Indy_getNumberOfVoltageOutputs(OmniDriver.Indy* p, int module) => p->getNumberOfVoltageOutputs(module);
	internal unsafe static int Indy_getNumberOfVoltageInputs(OmniDriver.Indy* p, int module) => p->getNumberOfVoltageInputs(module);
	internal unsafe static int Indy_getNumberOfCurrentOutputs(OmniDriver.Indy* p, int module) => p->getNumberOfCurrentOutputs(module);
	internal unsafe static int Indy_getNumberOfCurrentInputs(OmniDriver.Indy* p, int module) => p->getNumberOfCurrentInputs(module);
	internal unsafe static int Indy_getNumberOfIndyGPIO(OmniDriver.Indy* p, int module) => p->getNumberOfIndyGPIO(module);
	internal unsafe static int Indy_getVoltageOutputMaximumCounts(OmniDriver.Indy* p, int module, int channel) => p->getVoltageOutputMaximumCounts(module, channel);
	internal unsafe static int Indy_getCurrentOutputMaximumCounts(OmniDriver.Indy* p, int module, int channel) => p->getCurrentOutputMaximumCounts(module, channel);
	internal unsafe static int Indy_getIndyGPIOInputValues(OmniDriver.Indy* p, int module) => p->getIndyGPIOInputValues(module);
	internal unsafe static int Indy_getIndyGPIOOutputValues(OmniDriver.Indy* p, int module) => p->getIndyGPIOOutputValues(module);
	internal unsafe static int Indy_getIndyGPIOOutputEnables(OmniDriver.Indy* p, int module) => p->getIndyGPIOOutputEnables(module);
	internal unsafe static short Indy_getExcitationEnable(OmniDriver.Indy* p, int module, int channel) => p->getExcitationEnable(module, channel);
	internal unsafe static float Indy_getExcitationVoltage(OmniDriver.Indy* p, int module, int channel) => p->getExcitationVoltage(module, channel);
	internal unsafe static int Indy_getCurrentOutputCalibration4mA(OmniDriver.Indy* p, int module, int channel) => p->getCurrentOutputCalibration4mA(module, channel);
	internal unsafe static int Indy_getCurrentOutputCalibration20mA(OmniDriver.Indy* p, int module, int channel) => p->getCurrentOutputCalibration20mA(module, channel);
	internal unsafe static void Indy_setVoltageOutputVolts(OmniDriver.Indy* p, int module, int channel, float volts) => p->setVoltageOutputVolts(module, channel, volts);
	internal unsafe static void Indy_setVoltageOutputCounts(OmniDriver.Indy* p, int module, int channel, int counts) => p->setVoltageOutputCounts(module, channel, counts);
	internal unsafe static void Indy_setCurrentOutputMilliamps(OmniDriver.Indy* p, int module, int channel, float milliamps) => p->setCurrentOutputMilliamps(module, channel, milliamps);
	internal unsafe static void Indy_setCurrentOutputCounts(OmniDriver.Indy* p, int module, int channel, int counts) => p->setCurrentOutputCounts(module, channel, counts);
	internal unsafe static void Indy_setIndyGPIOConfiguration(OmniDriver.Indy* p, int module, int outputEnables, int outputValues, int mask) => p->setIndyGPIOConfiguration(module, outputEnables, outputValues, mask);
	internal unsafe static void Indy_setIndyGPIOOutputValues(OmniDriver.Indy* p, int module, int outputValues, int mask) => p->setIndyGPIOOutputValues(module, outputValues, mask);
	internal unsafe static void Indy_setCurrentOutputEnable(OmniDriver.Indy* p, int module, int channel, short enable) => p->setCurrentOutputEnable(module, channel, enable);
	internal unsafe static void Indy_setExcitationVoltage(OmniDriver.Indy* p, int module, int channel, float volts) => p->setExcitationVoltage(module, channel, volts);
	internal unsafe static void Indy_setExcitationEnable(OmniDriver.Indy* p, int module, int channel, short enable) => p->setExcitationEnable(module, channel, enable);
	internal unsafe static void Indy_setCurrentOutputCalibration4mA(OmniDriver.Indy* p, int module, int channel, int counts) => p->setCurrentOutputCalibration4mA(module, channel, counts);
	internal unsafe static void Indy_setCurrentOutputCalibration20mA(OmniDriver.Indy* p, int module, int channel, int counts) => p->setCurrentOutputCalibration20mA(module, channel, counts);
}
