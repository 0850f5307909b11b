// Stand-in for the native OmniDriver library's LS450_Functions (not the product's code).
namespace OmniDriver
{
	public unsafe struct LS450_Functions
	{
		// The LS450's working settings.
		private short ledMode;
		private LS450Coefficients coefficients;

		// What the LS450 keeps in its EEPROM: saveInfo/setAllLS450Info store it, loadInfo and
		// loadLS450CoefficientsFromEEPROM give it back.
		private short savedLedMode;
		private LS450Coefficients savedCoefficients;

		public LS450_Functions* LS450_Functions_Constructor()
		{
			this = default;
			fixed (LS450_Functions* self = &this)
			{
				return self;
			}
		}

		public void LS450_Functions_copy_Constructor(LS450_Functions* other) => this = *other;

		public void setLEDMode(short mode) => ledMode = mode;

		public void setLS450Coefficients(LS450Coefficients* value) => coefficients = *value;

		public void setAllLS450Info(LS450Coefficients* value)
		{
			setLS450Coefficients(value);
			saveInfo();
		}

		/// <summary>
		/// This stub copies the working settings into fields of this struct and sends nothing to a
		/// device, so they last only as long as this struct, whereas the library stores them in the
		/// LS450's EEPROM.
		/// </summary>
		public void saveInfo()
		{
			savedLedMode = ledMode;
			savedCoefficients = coefficients;
		}

		public void loadInfo()
		{
			ledMode = savedLedMode;
			coefficients = savedCoefficients;
		}

		public void loadLS450CoefficientsFromEEPROM() => coefficients = savedCoefficients;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.LS450_Functions* LS450_Functions(OmniDriver.LS450_Functions* p) => p->LS450_Functions_Constructor();
	internal unsafe static void LS450_Functions_copy(OmniDriver.LS450_Functions* p, OmniDriver.LS450_Functions* other) => p->LS450_Functions_copy_Constructor(other);
	internal unsafe static void setLEDMode(OmniDriver.LS450_Functions* p, short mode) => p->setLEDMode(mode);
	internal unsafe static void setLS450Coefficients(OmniDriver.LS450_Functions* p, OmniDriver.LS450Coefficients* value) => p->setLS450Coefficients(value);
	internal unsafe static void setAllLS450Info(OmniDriver.LS450_Functions* p, OmniDriver.LS450Coefficients* value) => p->setAllLS450Info(value);
	internal unsafe static void saveInfo(OmniDriver.LS450_Functions* p) => p->saveInfo();
	internal unsafe static void loadInfo(OmniDriver.LS450_Functions* p) => p->loadInfo();
	internal unsafe static void loadLS450CoefficientsFromEEPROM(OmniDriver.LS450_Functions* p) => p->loadLS450CoefficientsFromEEPROM();
}
