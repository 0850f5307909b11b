/*
 * Drives the spectrometer wrapper of each front through calibration, acquisition and extension
 * calls by dynamic dispatch. NewCoefficients builds a coefficient set from Polynomial and known
 * nonlinearity and stray-light values. The tests push that set into a channel's buffer or EEPROM
 * and read it back through Wavelengths. Each test opens all spectrometers first and disposes what
 * it made at the end. Closing and re-opening inside a test is how persistence is checked.
 * Spectrometers 0 and 1 exist; index 2, or a channel one past the last, serves for the answers
 * given to absent devices.
 */
using Xunit;

namespace OmniDriver.Tests
{
	public class CalibrationAcquisitionTests
	{
		/// <summary>
		/// These are the wavelength intercept and the first-, second- and third-order coefficients
		/// per pixel. At pixel 3 they give 412.5 + 1.125 − 0.000225 + 0.00000003375 =
		/// 413.62477503375.
		/// </summary>
		static readonly double[] Polynomial = { 412.5, 0.375, -2.5e-5, 1.25e-9 };

		static dynamic NewCoefficients(string front)
		{
			var set = Fronts.New(front, "Coefficients");
			set.setWlIntercept(Polynomial[0]);
			set.setWlFirst(Polynomial[1]);
			set.setWlSecond(Polynomial[2]);
			set.setWlThird(Polynomial[3]);
			for (var k = 0; k < 8; k++)
			{
				((object)set).GetType().GetMethod("setNlCoef" + k).Invoke(set, new object[] { 1.0 / (k + 2) });
			}
			set.setNlOrder(3);
			// The two-argument form sets the value and a slope of 0.002. The test later checks
			// that the one-argument form resets the slope to 0.
			set.setStrayLight(0.25, 0.002);
			return set;
		}

		/// <summary>
		/// The four values come in the same order as Polynomial, so the two arrays compare
		/// directly.
		/// </summary>
		static double[] Wavelengths(dynamic wrapper, int index, int channel) => new double[] { wrapper.getWavelengthIntercept(index, channel), wrapper.getWavelengthFirst(index, channel), wrapper.getWavelengthSecond(index, channel), wrapper.getWavelengthThird(index, channel) };

		// A coefficients set goes into one channel's buffer or EEPROM by its apply flags; only the EEPROM survives re-opening.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void CalibrationGroupsArriveByTheirFlags(string front)
		{
			var wrapper = Fronts.New(front, "Wrapper");
			wrapper.openAllSpectrometers();
			var set = NewCoefficients(front);
			Assert.Equal(Polynomial, new double[] { set.getWlIntercept(), set.getWlFirst(), set.getWlSecond(), set.getWlThird() });
			Assert.Equal(3, (int)set.getNlOrder());
			for (var k = 0; k < 8; k++)
			{
				Assert.Equal(1.0 / (k + 2), (double)((object)set).GetType().GetMethod("getNlCoef" + k).Invoke(set, null));
			}
			Assert.Equal(0.002, (double)set.getStrayLightSlope());
			set.setStrayLight(0.125);
			Assert.Equal(0.125, (double)set.getStrayLight());
			Assert.Equal(0.0, (double)set.getStrayLightSlope());

			// Both channels' factory polynomials are taken before any write, so later reads can
			// show which channel changed.
			double[] factory = Wavelengths(wrapper, 1, 1), other = Wavelengths(wrapper, 1, 0);
			// Before the set is applied, this call answers 0 for channel 1; after the buffer write
			// it answers 1.
			Assert.Equal(0, (short)wrapper.setCorrectForDetectorNonlinearity(1, 1, 1));
			// With flags (0,1,1) the wavelengths stay at factory values, while stray-light and
			// nonlinearity correction turn on for channel 1 only, as the asserts below show.
			Assert.Equal(1, (short)wrapper.setCalibrationCoefficientsIntoBuffer(1, 1, set, (short)0, (short)1, (short)1));
			Assert.Equal(factory, Wavelengths(wrapper, 1, 1));
			Assert.Equal(1, (short)wrapper.getCorrectForStrayLight(1, 1));
			Assert.Equal(1, (short)wrapper.setCorrectForDetectorNonlinearity(1, 1, 1));
			// Channel 0 of the same spectrometer is left untouched by the channel 1 write.
			Assert.Equal(0, (short)wrapper.getCorrectForStrayLight(1, 0));
			Assert.Equal(0, (short)wrapper.setCorrectForDetectorNonlinearity(1, 0, 1));

			// Here only the wavelength flag is set, and the target is EEPROM.
			Assert.Equal(1, (short)wrapper.setCalibrationCoefficientsIntoEEProm(1, 1, set, (short)1, (short)0, (short)0));
			Assert.Equal(Polynomial, Wavelengths(wrapper, 1, 1));
			Assert.Equal(other, Wavelengths(wrapper, 1, 0));
			// The cubic is checked at pixel 3 and at the last pixel, to 9 decimal places.
			foreach (var pixel in new[] { 3, (int)wrapper.getNumberOfPixels(1, 1) - 1 })
			{
				Assert.Equal(Polynomial[0] + Polynomial[1] * pixel + Polynomial[2] * pixel * pixel + Polynomial[3] * pixel * pixel * pixel, (double)wrapper.getWavelength(1, 1, pixel), 9);
			}

			wrapper.closeAllSpectrometers();
			// After re-opening, the buffer-only corrections are gone and the EEPROM polynomial
			// remains.
			wrapper.openAllSpectrometers();
			Assert.Equal(Polynomial, Wavelengths(wrapper, 1, 1));
			Assert.Equal(0, (short)wrapper.getCorrectForStrayLight(1, 1));
			Assert.Equal(0, (short)wrapper.setCorrectForDetectorNonlinearity(1, 1, 1));
			wrapper.Dispose();
		}

		// The overloads without a channel act on channel 0; a spectrometer or channel that does not exist answers 0.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void CalibrationWithoutChannelActsOnChannelZero(string front)
		{
			var wrapper = Fronts.New(front, "Wrapper");
			wrapper.openAllSpectrometers();
			var set = NewCoefficients(front);
			double[] first = Wavelengths(wrapper, 1, 0), second = Wavelengths(wrapper, 1, 1);
			// The overload without a channel argument writes to channel 0; channel 1 is checked
			// afterwards to be unchanged.
			Assert.Equal(1, (short)wrapper.setCalibrationCoefficientsIntoBuffer(1, set, (short)1, (short)1, (short)1));
			Assert.Equal(Polynomial, Wavelengths(wrapper, 1, 0));
			Assert.Equal(Polynomial, new double[] { wrapper.getWavelengthIntercept(1), wrapper.getWavelengthFirst(1), wrapper.getWavelengthSecond(1), wrapper.getWavelengthThird(1) });
			Assert.Equal(second, Wavelengths(wrapper, 1, 1));
			// Pixel 7 read through both overloads must agree.
			Assert.Equal((double)wrapper.getWavelength(1, 0, 7), (double)wrapper.getWavelength(1, 7));
			Assert.Equal(1, (short)wrapper.getCorrectForStrayLight(1));
			Assert.Equal(1, (short)wrapper.setCorrectForDetectorNonlinearity(1, 1));

			// Spectrometer 0 has no channel 1, and spectrometer 2 does not exist, so both writes
			// answer 0.
			Assert.Equal(0, (short)wrapper.setCalibrationCoefficientsIntoBuffer(0, 1, set, (short)1, (short)1, (short)1));
			Assert.Equal(0, (short)wrapper.setCalibrationCoefficientsIntoEEProm(2, set, (short)1, (short)1, (short)1));
			// This EEPROM write to spectrometer 0, channel 0, with only the wavelength flag set,
			// is read back after the re-open below.
			Assert.Equal(1, (short)wrapper.setCalibrationCoefficientsIntoEEProm(0, set, (short)1, (short)0, (short)0));
			wrapper.closeAllSpectrometers();
			wrapper.openAllSpectrometers();
			Assert.Equal(Polynomial, Wavelengths(wrapper, 0, 0));
			// Spectrometer 1, channel 0, is back to its factory polynomial because the earlier
			// write went only to the buffer.
			Assert.Equal(first, Wavelengths(wrapper, 1, 0));
			Assert.Equal(0.0, (double)wrapper.getWavelength(0, 1, 7));
			Assert.Equal(0.0, (double)wrapper.getWavelengthIntercept(2));
			wrapper.Dispose();
		}

		// A buffer of spectra is taken with the channel's settings; a triggered channel waits for its trigger.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void AcquisitionCountsSpectraAndTellsTheirStatus(string front)
		{
			var wrapper = Fronts.New(front, "Wrapper");
			wrapper.openAllSpectrometers();
			const int spectra = 3;
			// The buffer holds three spectra for spectrometer 1.
			wrapper.highSpdAcq_AllocateBuffer(1, spectra);
			foreach (var saturated in new[] { false, true })
			{
				// The minimum integration time gives unsaturated spectra and the maximum gives
				// saturated ones. Every buffered spectrum, and channel 1's last spectrum, must
				// report the matching state.
				wrapper.setIntegrationTime(1, 1, saturated ? wrapper.getMaximumIntegrationTime(1) : wrapper.getMinimumIntegrationTime(1));
				wrapper.highSpdAcq_StartAcquisition(1, 1);
				wrapper.highSpdAcq_StopAcquisition();
				Assert.Equal(spectra, (int)wrapper.highSpdAcq_GetNumberOfSpectraAcquired());
				for (var k = 0; k < spectra; k++)
				{
					Assert.Equal(saturated, (short)wrapper.highSpdAcq_IsSaturated(k) == 1);
				}
				Assert.Equal(saturated, (short)wrapper.isSaturated(1, 1) == 1);
				Assert.Equal(1, (short)wrapper.isSpectrumValid(1, 1));
				// Channel 0 was not acquired, so its spectrum is not valid.
				Assert.Equal(0, (short)wrapper.isSpectrumValid(1, 0));
			}
			// flushSpectrum answers 1 and invalidates channel 1's spectrum.
			Assert.Equal(1, (short)wrapper.flushSpectrum(1));
			Assert.Equal(0, (short)wrapper.isSpectrumValid(1, 1));

			// With this external trigger mode, spectrometer 0 waits for a trigger before it
			// acquires.
			wrapper.setExternalTriggerMode(0, 3);
			wrapper.highSpdAcq_AllocateBuffer(0, spectra);
			wrapper.highSpdAcq_StartAcquisition(0);
			// Before a timeout is set, a start yields no valid spectrum and no timeout flag.
			Assert.Equal(0, (short)wrapper.isSpectrumValid(0));
			Assert.Equal(0, (short)wrapper.isTimeout(0));
			// Once a timeout is set, the same wait reports a timeout and acquires nothing.
			Assert.Equal(1, (int)wrapper.setTimeout(0, 100));
			wrapper.highSpdAcq_StartAcquisition(0);
			Assert.Equal(1, (short)wrapper.isTimeout(0, 0));
			Assert.Equal(0, (int)wrapper.highSpdAcq_GetNumberOfSpectraAcquired());
			Assert.Equal(0, (short)wrapper.highSpdAcq_IsSaturated(0));
			// A simulated trigger lets the next start fill all three spectra.
			Assert.Equal(1, (short)wrapper.sendSimulatedTriggerSignal(0));
			wrapper.highSpdAcq_StartAcquisition(0);
			Assert.Equal(0, (short)wrapper.isTimeout(0));
			Assert.Equal(1, (short)wrapper.isSpectrumValid(0));
			Assert.Equal(spectra, (int)wrapper.highSpdAcq_GetNumberOfSpectraAcquired());
			wrapper.Dispose();
		}

		// The extensions answer for each spectrometer on the bus; an index that does not exist answers 0.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void ExtensionsTellChannelsAndKeepSaturationIntensity(string front)
		{
			var wrapper = Fronts.New(front, "Wrapper");
			wrapper.openAllSpectrometers();
			var extensions = Fronts.New(front, "WrapperExtensions");
			// The two spectrometers differ in channel count, so answers for the wrong index would
			// show.
			Assert.NotEqual((int)extensions.getNumberOfChannels(0), (int)extensions.getNumberOfChannels(1));
			for (var index = 0; index < 2; index++)
			{
				int channels = extensions.getNumberOfChannels(index);
				Assert.Equal(channels, (int)extensions.getNumberOfEnabledChannels(index));
				for (var channel = 0; channel < channels; channel++)
				{
					Assert.True(wrapper.getNumberOfPixels(index, channel) > 0);
					Assert.Equal(1, (short)extensions.isChannelEnabled(index, channel));
					Assert.Equal(1, (short)extensions.isSpectrumValid(index, channel));
				}
				// A channel equal to the channel count is the first out-of-range channel.
				Assert.Equal(0, (int)wrapper.getNumberOfPixels(index, channels));
				Assert.Equal(0, (short)extensions.isChannelEnabled(index, channels));
				// Saturation intensity starts at the wrapper's maximum intensity. It is then set
				// to 1000 + index so the two spectrometers can be told apart.
				Assert.Equal((int)wrapper.getMaximumIntensity(index), (int)extensions.getSaturationIntensity(index));
				Assert.Equal(1, (short)extensions.setSaturationIntensity(index, 1000 + index));
			}
			Assert.Equal(1000, (int)extensions.getSaturationIntensity(0));
			Assert.Equal(1001, (int)extensions.getSaturationIntensity(1));
			Assert.Equal(1, (short)extensions.enableRawSpectrumMode());
			extensions.disableRawSpectrumMode();

			// Index 2 does not exist, so every query answers 0 and the setter fails.
			Assert.Equal(0, (int)extensions.getNumberOfChannels(2));
			Assert.Equal(0, (int)extensions.getNumberOfEnabledChannels(2));
			Assert.Equal(0, (short)extensions.isChannelEnabled(2, 0));
			Assert.Equal(0, (short)extensions.isSpectrumValid(2));
			Assert.Equal(0, (short)extensions.setSaturationIntensity(2, 1002));
			Assert.Equal(0, (int)extensions.getSaturationIntensity(2));
			extensions.Dispose();
			wrapper.Dispose();
		}
	}
}
