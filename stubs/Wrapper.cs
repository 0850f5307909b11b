// Stand-in for the native OmniDriver library's Wrapper (not the product's code).
using System;

namespace OmniDriver
{
	// The spectrometers on the simulated bus, held inline: settings, last spectra, EEPROM contents
	// and the high-speed acquisition buffer all live in the Wrapper object itself.
	public unsafe struct Wrapper
	{
		internal const int BuildNumber = 2120;
		internal const int HighSpeedBufferCapacity = 64;
		internal const int MinimumScansToAverage = 1;
		internal const int MinimumBoxcarWidth = 0;

		private struct Channel
		{
			internal Coefficients coefficients;
			internal int integrationTime;
			internal int scansToAverage;
			internal int boxcarWidth;
			internal int externalTriggerMode;
			internal int timeout;
			internal int strobeEnable;
			internal short correctForElectricalDark;
			internal short correctForDetectorNonlinearity;
			internal short autoToggleStrobeLamp;
			// The channel's last spectrum: whether it is there (valid), whether its wait timed out, its peak.
			internal short spectrumValid;
			internal short timedOut;
			internal int peak;
		}

		private struct Spectrometer
		{
			internal short open;
			internal short triggerPending;
			internal double detectorSetPointCelsius;
			internal int socketTimeoutMilliseconds;
			internal short checkForBytesAvailable;
			internal int spectrumReadThrottleMilliseconds;
			internal int spectrumReadRetryLimit;
			// The device's EEPROM, one coefficients set per channel; it survives closing and re-opening.
			internal Coefficients eeprom0;
			internal Coefficients eeprom1;
			internal Channel channel0;
			internal Channel channel1;
		}

		private Spectrometer spectrometer0;
		private Spectrometer spectrometer1;
		private short keyPresent;
		private int spectraReserved;
		private int spectraAcquired;
		private int acquiredSpectrometer;
		private fixed int acquiredPeaks[HighSpeedBufferCapacity];

		public Wrapper* construct()
		{
			// Each construct writes SimulatedBus's factory calibration into the EEPROM fields of
			// every channel held in this struct. Coefficients stored with
			// setCalibrationCoefficientsIntoEEProm therefore last only as long as this Wrapper
			// value. The library instead writes them to the spectrometer's EEPROM, which keeps
			// them on the device.
			this = default;
			keyPresent = 1;
			for (var i = 0; i < SimulatedBus.SpectrometerCount; i++)
			{
				for (var ch = 0; ch < SimulatedBus.Channels(i); ch++)
				{
					WriteFactoryCalibration(Eeprom(Device(i), ch), i);
				}
			}
			fixed (Wrapper* self = &this)
			{
				return self;
			}
		}

		public void assign(Wrapper* other) => this = *other;

		public int getBuildNumber() => BuildNumber;

		public void removeKey() => keyPresent = 0;

		// An obsolete entry point: it does nothing.
		public void mainOBSOLETE()
		{
		}

		public void setNetworkCommunicationParameters(int spectrometerIndex, int socketTimeoutMilliseconds, short checkForBytesAvailable, int spectrumReadThrottleMilliseconds, int spectrumReadRetryLimit)
		{
			var s = Open(spectrometerIndex);
			if (s == null)
			{
				return;
			}
			s->socketTimeoutMilliseconds = socketTimeoutMilliseconds;
			s->checkForBytesAvailable = checkForBytesAvailable;
			s->spectrumReadThrottleMilliseconds = spectrumReadThrottleMilliseconds;
			s->spectrumReadRetryLimit = spectrumReadRetryLimit;
		}

		// Opens every spectrometer on the bus with default settings and the coefficients of its EEPROM.
		public int openAllSpectrometers()
		{
			// This stub opens and counts both simulated spectrometers on every call, so the result
			// is 2 whatever is attached. The library returns the number of spectrometers it finds
			// connected.
			var found = 0;
			for (var i = 0; i < SimulatedBus.SpectrometerCount; i++)
			{
				var s = Device(i);
				s->open = 1;
				s->triggerPending = 0;
				for (var ch = 0; ch < SimulatedBus.Channels(i); ch++)
				{
					var c = ChannelOf(s, ch);
					*c = default;
					c->coefficients = *Eeprom(s, ch);
					c->scansToAverage = MinimumScansToAverage;
					c->boxcarWidth = MinimumBoxcarWidth;
					setIntegrationTime(i, ch, SimulatedBus.DefaultIntegrationTime);
				}
				found++;
			}
			return found;
		}

		public int getNumberOfSpectrometersFound()
		{
			var count = 0;
			for (var i = 0; i < SimulatedBus.SpectrometerCount; i++)
			{
				count += Device(i)->open;
			}
			return count;
		}

		public void closeSpectrometer(int spectrometerIndex)
		{
			var s = Open(spectrometerIndex);
			if (s != null)
			{
				s->open = 0;
			}
		}

		public void closeAllSpectrometers()
		{
			for (var i = 0; i < SimulatedBus.SpectrometerCount; i++)
			{
				closeSpectrometer(i);
			}
		}

		public int getMinimumIntegrationTime(int spectrometerIndex) => Open(spectrometerIndex) != null ? SimulatedBus.MinimumIntegrationTime(spectrometerIndex) : 0;

		public int getMaximumIntegrationTime(int spectrometerIndex) => Open(spectrometerIndex) != null ? SimulatedBus.MaximumIntegrationTime(spectrometerIndex) : 0;

		public int getMaximumIntensity(int spectrometerIndex) => Open(spectrometerIndex) != null ? SimulatedBus.MaximumIntensity(spectrometerIndex) : 0;

		public int getNumberOfPixels(int spectrometerIndex, int channelIndex) => Find(spectrometerIndex, channelIndex) != null ? SimulatedBus.Pixels(spectrometerIndex) : 0;

		public int getNumberOfPixels(int spectrometerIndex) => getNumberOfPixels(spectrometerIndex, 0);

		public int getNumberOfDarkPixels(int spectrometerIndex, int channelIndex) => Find(spectrometerIndex, channelIndex) != null ? SimulatedBus.DarkPixels(spectrometerIndex) : 0;

		public int getNumberOfDarkPixels(int spectrometerIndex) => getNumberOfDarkPixels(spectrometerIndex, 0);

		public void setIntegrationTime(int spectrometerIndex, int channelIndex, int usec)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->integrationTime = Math.Min(Math.Max(usec, getMinimumIntegrationTime(spectrometerIndex)), getMaximumIntegrationTime(spectrometerIndex));
			}
		}

		public void setIntegrationTime(int spectrometerIndex, int usec) => setIntegrationTime(spectrometerIndex, 0, usec);

		public int getIntegrationTime(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->integrationTime : 0;
		}

		public int getIntegrationTime(int spectrometerIndex) => getIntegrationTime(spectrometerIndex, 0);

		public void setScansToAverage(int spectrometerIndex, int channelIndex, int numberOfScansToAverage)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->scansToAverage = Math.Max(numberOfScansToAverage, MinimumScansToAverage);
			}
		}

		public void setScansToAverage(int spectrometerIndex, int numberOfScansToAverage) => setScansToAverage(spectrometerIndex, 0, numberOfScansToAverage);

		public int getScansToAverage(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->scansToAverage : 0;
		}

		public int getScansToAverage(int spectrometerIndex) => getScansToAverage(spectrometerIndex, 0);

		// Stopping averaging leaves the channel taking single scans.
		public void stopAveraging(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->scansToAverage = MinimumScansToAverage;
			}
		}

		public void stopAveraging(int spectrometerIndex) => stopAveraging(spectrometerIndex, 0);

		public void setBoxcarWidth(int spectrometerIndex, int channelIndex, int numberOfPixelsOnEitherSideOfCenter)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->boxcarWidth = Math.Max(numberOfPixelsOnEitherSideOfCenter, MinimumBoxcarWidth);
			}
		}

		public void setBoxcarWidth(int spectrometerIndex, int numberOfPixelsOnEitherSideOfCenter) => setBoxcarWidth(spectrometerIndex, 0, numberOfPixelsOnEitherSideOfCenter);

		public int getBoxcarWidth(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->boxcarWidth : 0;
		}

		public int getBoxcarWidth(int spectrometerIndex) => getBoxcarWidth(spectrometerIndex, 0);

		public void setExternalTriggerMode(int spectrometerIndex, int channelIndex, int mode)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->externalTriggerMode = mode;
			}
		}

		public void setExternalTriggerMode(int spectrometerIndex, int mode) => setExternalTriggerMode(spectrometerIndex, 0, mode);

		public int getExternalTriggerMode(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->externalTriggerMode : 0;
		}

		public int getExternalTriggerMode(int spectrometerIndex) => getExternalTriggerMode(spectrometerIndex, 0);

		public void setCorrectForElectricalDark(int spectrometerIndex, int channelIndex, int enable)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->correctForElectricalDark = Flag(enable);
			}
		}

		public void setCorrectForElectricalDark(int spectrometerIndex, int enable) => setCorrectForElectricalDark(spectrometerIndex, 0, enable);

		public short getCorrectForElectricalDark(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->correctForElectricalDark : (short)0;
		}

		public short getCorrectForElectricalDark(int spectrometerIndex) => getCorrectForElectricalDark(spectrometerIndex, 0);

		// Nonlinearity correction can be set only on a channel that has nonlinearity coefficients.
		public short setCorrectForDetectorNonlinearity(int spectrometerIndex, int channelIndex, int enable)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c == null || c->coefficients.getNlOrder() <= 0)
			{
				return 0;
			}
			c->correctForDetectorNonlinearity = Flag(enable);
			return 1;
		}

		public short setCorrectForDetectorNonlinearity(int spectrometerIndex, int enable) => setCorrectForDetectorNonlinearity(spectrometerIndex, 0, enable);

		public short getCorrectForDetectorNonlinearity(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->correctForDetectorNonlinearity : (short)0;
		}

		public short getCorrectForDetectorNonlinearity(int spectrometerIndex) => getCorrectForDetectorNonlinearity(spectrometerIndex, 0);

		public short getCorrectForStrayLight(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return Flag(c != null && c->coefficients.getStrayLight() != 0.0);
		}

		public short getCorrectForStrayLight(int spectrometerIndex) => getCorrectForStrayLight(spectrometerIndex, 0);

		public void setStrobeEnable(int spectrometerIndex, int channelIndex, int lampOn)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->strobeEnable = Flag(lampOn);
			}
		}

		public void setStrobeEnable(int spectrometerIndex, int lampOn) => setStrobeEnable(spectrometerIndex, 0, lampOn);

		public int getStrobeEnable(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->strobeEnable : 0;
		}

		public int getStrobeEnable(int spectrometerIndex) => getStrobeEnable(spectrometerIndex, 0);

		public void setAutoToggleStrobeLampEnable(int spectrometerIndex, int channelIndex, short enable)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c != null)
			{
				c->autoToggleStrobeLamp = Flag(enable);
			}
		}

		public void setAutoToggleStrobeLampEnable(int spectrometerIndex, short enable) => setAutoToggleStrobeLampEnable(spectrometerIndex, 0, enable);

		// The timeout of waiting for an external trigger, in milliseconds (0: wait without a timeout).
		public int setTimeout(int spectrometerIndex, int timeoutMilliseconds)
		{
			var c = Find(spectrometerIndex, 0);
			if (c == null)
			{
				return 0;
			}
			c->timeout = timeoutMilliseconds;
			return 1;
		}

		public short setCalibrationCoefficientsIntoBuffer(int spectrometerIndex, int channelIndex, Coefficients* newCoefficients, short applyWavelengthCoefficients, short applyStrayLightConstant, short applyNonlinearityCoefficients)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c == null)
			{
				return 0;
			}
			Apply(&c->coefficients, newCoefficients, applyWavelengthCoefficients, applyStrayLightConstant, applyNonlinearityCoefficients);
			return 1;
		}

		public short setCalibrationCoefficientsIntoBuffer(int spectrometerIndex, Coefficients* coefficients, short applyWavelengthCoefficients, short applyStrayLightConstant, short applyNonlinearityCoefficients) => setCalibrationCoefficientsIntoBuffer(spectrometerIndex, 0, coefficients, applyWavelengthCoefficients, applyStrayLightConstant, applyNonlinearityCoefficients);

		public short setCalibrationCoefficientsIntoEEProm(int spectrometerIndex, int channelIndex, Coefficients* newCoefficients, short applyWavelengthCoefficients, short applyStrayLightConstants, short applyNonlinearityCoefficients)
		{
			if (setCalibrationCoefficientsIntoBuffer(spectrometerIndex, channelIndex, newCoefficients, applyWavelengthCoefficients, applyStrayLightConstants, applyNonlinearityCoefficients) == 0)
			{
				return 0;
			}
			Apply(Eeprom(Device(spectrometerIndex), channelIndex), newCoefficients, applyWavelengthCoefficients, applyStrayLightConstants, applyNonlinearityCoefficients);
			return 1;
		}

		public short setCalibrationCoefficientsIntoEEProm(int spectrometerIndex, Coefficients* coefficients, short applyWavelengthCoefficients, short applyStrayLightConstant, short applyNonlinearityCoefficients) => setCalibrationCoefficientsIntoEEProm(spectrometerIndex, 0, coefficients, applyWavelengthCoefficients, applyStrayLightConstant, applyNonlinearityCoefficients);

		public double getWavelengthIntercept(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->coefficients.getWlIntercept() : 0.0;
		}

		public double getWavelengthIntercept(int spectrometerIndex) => getWavelengthIntercept(spectrometerIndex, 0);

		public double getWavelengthFirst(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->coefficients.getWlFirst() : 0.0;
		}

		public double getWavelengthFirst(int spectrometerIndex) => getWavelengthFirst(spectrometerIndex, 0);

		public double getWavelengthSecond(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->coefficients.getWlSecond() : 0.0;
		}

		public double getWavelengthSecond(int spectrometerIndex) => getWavelengthSecond(spectrometerIndex, 0);

		public double getWavelengthThird(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->coefficients.getWlThird() : 0.0;
		}

		public double getWavelengthThird(int spectrometerIndex) => getWavelengthThird(spectrometerIndex, 0);

		public double getWavelength(int spectrometerIndex, int channelIndex, int pixel)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c == null)
			{
				return 0.0;
			}
			double p = pixel;
			return c->coefficients.getWlIntercept() + p * (c->coefficients.getWlFirst() + p * (c->coefficients.getWlSecond() + p * c->coefficients.getWlThird()));
		}

		public double getWavelength(int spectrometerIndex, int pixel) => getWavelength(spectrometerIndex, 0, pixel);

		public short setDetectorSetPointCelsius(int spectrometerIndex, double temperatureCelsius)
		{
			if (Supports(spectrometerIndex, SimulatedFeature.ThermoElectric) == 0)
			{
				return 0;
			}
			Device(spectrometerIndex)->detectorSetPointCelsius = temperatureCelsius;
			return 1;
		}

		public short saveSTSConfiguration(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.STS);

		// Acquisition. A channel's last spectrum is the one taken by its last highSpdAcq_StartAcquisition.
		public void highSpdAcq_AllocateBuffer(int spectrometerIndex, int numberOfSpectra)
		{
			if (Open(spectrometerIndex) == null)
			{
				return;
			}
			spectraReserved = Math.Min(Math.Max(numberOfSpectra, 0), HighSpeedBufferCapacity);
			spectraAcquired = 0;
		}

		// Takes the reserved spectra at once. A channel in an external trigger mode takes nothing
		// unless a simulated trigger is pending; with a timeout set, its wait then times out.
		public void highSpdAcq_StartAcquisition(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			if (c == null)
			{
				return;
			}
			var s = Device(spectrometerIndex);
			spectraAcquired = 0;
			if (c->externalTriggerMode != 0)
			{
				// Nothing waits here. Without a pending trigger, the call returns at once, marks
				// the spectrum invalid, and marks it timed out only when a timeout is set. The
				// library would wait for the trigger signal instead.
				if (s->triggerPending == 0)
				{
					c->spectrumValid = 0;
					c->timedOut = Flag(c->timeout > 0);
					return;
				}
				s->triggerPending = 0;
			}
			// The spectrum is synthetic, whereas the library reads spectra from the spectrometer.
			// Its peak is the integration time times PeakCountsPerMicrosecond, capped at the
			// maximum intensity, and every reserved spectrum gets that same peak. For example,
			// 20000 us on spectrometer 0 gives a peak of 20000, which is below 65535 and so not
			// saturated. The same time on spectrometer 1 is capped at 16383 and counts as
			// saturated.
			var maximumIntensity = getMaximumIntensity(spectrometerIndex);
			c->peak = (int)Math.Min(c->integrationTime * SimulatedBus.PeakCountsPerMicrosecond, maximumIntensity);
			c->spectrumValid = 1;
			c->timedOut = 0;
			acquiredSpectrometer = spectrometerIndex;
			for (var k = 0; k < spectraReserved; k++)
			{
				acquiredPeaks[k] = c->peak;
			}
			spectraAcquired = spectraReserved;
		}

		public void highSpdAcq_StartAcquisition(int spectrometerIndex) => highSpdAcq_StartAcquisition(spectrometerIndex, 0);

		// Each acquisition completes within highSpdAcq_StartAcquisition, so nothing is left to stop.
		public void highSpdAcq_StopAcquisition()
		{
		}

		public int highSpdAcq_GetNumberOfSpectraAcquired() => spectraAcquired;

		public short highSpdAcq_IsSaturated(int spectrumNumber) => Flag(spectrumNumber >= 0 && spectrumNumber < spectraAcquired && acquiredPeaks[spectrumNumber] >= SimulatedBus.MaximumIntensity(acquiredSpectrometer));

		public short isSaturated(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return Flag(c != null && c->spectrumValid != 0 && c->peak >= getMaximumIntensity(spectrometerIndex));
		}

		public short isSaturated(int spectrometerIndex) => isSaturated(spectrometerIndex, 0);

		public short isSpectrumValid(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->spectrumValid : (short)0;
		}

		public short isSpectrumValid(int spectrometerIndex) => isSpectrumValid(spectrometerIndex, 0);

		public short isTimeout(int spectrometerIndex, int channelIndex)
		{
			var c = Find(spectrometerIndex, channelIndex);
			return c != null ? c->timedOut : (short)0;
		}

		public short isTimeout(int spectrometerIndex) => isTimeout(spectrometerIndex, 0);

		// The trigger reaches the spectrometer; the next acquisition of one of its triggered channels uses it.
		public short sendSimulatedTriggerSignal(int spectrometerIndex)
		{
			var s = Open(spectrometerIndex);
			if (s == null)
			{
				return 0;
			}
			s->triggerPending = 1;
			return 1;
		}

		// Discards the last spectrum of each of the spectrometer's channels.
		public short flushSpectrum(int spectrometerIndex)
		{
			var s = Open(spectrometerIndex);
			if (s == null)
			{
				return 0;
			}
			for (var ch = 0; ch < SimulatedBus.Channels(spectrometerIndex); ch++)
			{
				ChannelOf(s, ch)->spectrumValid = 0;
			}
			return 1;
		}

		public short isFeatureSupportedGPIO(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.GPIO);

		public short isFeatureSupportedSPIBus(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.SPIBus);

		public short isFeatureSupportedSingleStrobe(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.SingleStrobe);

		public short isFeatureSupportedContinuousStrobe(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.ContinuousStrobe);

		public short isFeatureSupportedCurrentOut(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.CurrentOut);

		public short isFeatureSupportedBoardTemperature(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.BoardTemperature);

		public short isFeatureSupportedDetectorTemperature(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.DetectorTemperature);

		public short isFeatureSupportedAnalogIn(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.AnalogIn);

		public short isFeatureSupportedAnalogOut(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.AnalogOut);

		public short isFeatureSupportedLS450(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.LS450);

		public short isFeatureSupported_USB_LS450_ExternalTemperature(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.USB_LS450_ExternalTemperature);

		public short isFeatureSupported_UV_VIS_LightSource(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.UV_VIS_LightSource);

		public short isFeatureSupportedPixelBinning(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.PixelBinning);

		public short isFeatureSupportedSpectrumType(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.SpectrumType);

		public short isFeatureSupportedExternalTriggerDelay(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.ExternalTriggerDelay);

		public short isFeatureSupportedI2CBus(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.I2CBus);

		public short isFeatureSupportedHighGainMode(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.HighGainMode);

		public short isFeatureSupportedIrradianceCalibrationFactor(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.IrradianceCalibrationFactor);

		public short isFeatureSupportedNonlinearityCorrectionProvider(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.NonlinearityCorrectionProvider);

		public short isFeatureSupportedStrayLightCorrection(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.StrayLightCorrection);

		public short isFeatureSupportedVersion(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.Version);

		public short isFeatureSupportedWavelengthCalibrationProvider(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.WavelengthCalibrationProvider);

		public short isFeatureSupportedThermoElectric(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.ThermoElectric);

		public short isFeatureSupportedIndy(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.Indy);

		public short isFeatureSupportedInternalTrigger(int spectrometerIndex) => Supports(spectrometerIndex, SimulatedFeature.InternalTrigger);

		private static short Flag(bool value) => value ? (short)1 : (short)0;

		private static short Flag(int value) => Flag(value != 0);

		private short Supports(int spectrometerIndex, SimulatedFeature feature) => Flag(Open(spectrometerIndex) != null && (SimulatedBus.Features(spectrometerIndex) & feature) != 0);

		// The spectrometer at an index on the bus, open or not (the index must exist).
		private Spectrometer* Device(int spectrometerIndex)
		{
			fixed (Spectrometer* first = &spectrometer0)
			{
				return first + spectrometerIndex;
			}
		}

		// The spectrometer at an index if it exists and is open, else null.
		private Spectrometer* Open(int spectrometerIndex)
		{
			if (spectrometerIndex < 0 || spectrometerIndex >= SimulatedBus.SpectrometerCount)
			{
				return null;
			}
			var s = Device(spectrometerIndex);
			return s->open != 0 ? s : null;
		}

		// A channel of an open spectrometer that has it, else null.
		private Channel* Find(int spectrometerIndex, int channelIndex)
		{
			var s = Open(spectrometerIndex);
			return s != null && channelIndex >= 0 && channelIndex < SimulatedBus.Channels(spectrometerIndex) ? ChannelOf(s, channelIndex) : null;
		}

		private static Channel* ChannelOf(Spectrometer* s, int channelIndex) => &s->channel0 + channelIndex;

		private static Coefficients* Eeprom(Spectrometer* s, int channelIndex) => &s->eeprom0 + channelIndex;

		private static void WriteFactoryCalibration(Coefficients* target, int spectrometerIndex)
		{
			target->construct();
			target->setWlIntercept(SimulatedBus.WavelengthIntercept(spectrometerIndex));
			target->setWlFirst(SimulatedBus.WavelengthFirst(spectrometerIndex));
			target->setWlSecond(SimulatedBus.WavelengthSecond(spectrometerIndex));
			target->setWlThird(SimulatedBus.WavelengthThird(spectrometerIndex));
			target->setNlCoef0(SimulatedBus.NonlinearityCoefficient0(spectrometerIndex));
			target->setNlCoef1(SimulatedBus.NonlinearityCoefficient1(spectrometerIndex));
			target->setNlCoef2(SimulatedBus.NonlinearityCoefficient2(spectrometerIndex));
			target->setNlOrder(SimulatedBus.NonlinearityOrder(spectrometerIndex));
		}

		// Copies into target the groups of source whose apply flag is set.
		private static void Apply(Coefficients* target, Coefficients* source, short applyWavelength, short applyStrayLight, short applyNonlinearity)
		{
			if (applyWavelength != 0)
			{
				target->setWlIntercept(source->getWlIntercept());
				target->setWlFirst(source->getWlFirst());
				target->setWlSecond(source->getWlSecond());
				target->setWlThird(source->getWlThird());
			}
			if (applyStrayLight != 0)
			{
				target->setStrayLight(source->getStrayLight(), source->getStrayLightSlope());
			}
			if (applyNonlinearity != 0)
			{
				target->setNlCoef0(source->getNlCoef0());
				target->setNlCoef1(source->getNlCoef1());
				target->setNlCoef2(source->getNlCoef2());
				target->setNlCoef3(source->getNlCoef3());
				target->setNlCoef4(source->getNlCoef4());
				target->setNlCoef5(source->getNlCoef5());
				target->setNlCoef6(source->getNlCoef6());
				target->setNlCoef7(source->getNlCoef7());
				target->setNlOrder(source->getNlOrder());
			}
		}
	}

	[Flags]
	internal enum SimulatedFeature
	{
		GPIO = 1 << 0,
		SPIBus = 1 << 1,
		SingleStrobe = 1 << 2,
		ContinuousStrobe = 1 << 3,
		CurrentOut = 1 << 4,
		BoardTemperature = 1 << 5,
		DetectorTemperature = 1 << 6,
		AnalogIn = 1 << 7,
		AnalogOut = 1 << 8,
		LS450 = 1 << 9,
		USB_LS450_ExternalTemperature = 1 << 10,
		UV_VIS_LightSource = 1 << 11,
		PixelBinning = 1 << 12,
		SpectrumType = 1 << 13,
		ExternalTriggerDelay = 1 << 14,
		I2CBus = 1 << 15,
		HighGainMode = 1 << 16,
		IrradianceCalibrationFactor = 1 << 17,
		NonlinearityCorrectionProvider = 1 << 18,
		StrayLightCorrection = 1 << 19,
		Version = 1 << 20,
		WavelengthCalibrationProvider = 1 << 21,
		ThermoElectric = 1 << 22,
		Indy = 1 << 23,
		InternalTrigger = 1 << 24,
		STS = 1 << 25,
	}

	// The two simulated spectrometers on the bus, as the hardware makes them. Wrapper and
	// WrapperExtensions answer from these; an index that does not exist has none of anything.
	internal static class SimulatedBus
	{
		internal const int SpectrometerCount = 2;

		// The simulated spectrum's peak, in counts, grows with the integration time (up to full scale).
		internal const double PeakCountsPerMicrosecond = 1.0;
		internal const int DefaultIntegrationTime = 10000;

		// Spectrometer 0: one channel, 16-bit, cooled detector.
		internal const int Spectrometer0Channels = 1;
		internal const int Spectrometer0EnabledChannelMask = 0b1;
		internal const int Spectrometer0Pixels = 1044;
		internal const int Spectrometer0DarkPixels = 10;
		internal const int Spectrometer0MinimumIntegrationTime = 8000;
		internal const int Spectrometer0MaximumIntegrationTime = 15000000;
		internal const int Spectrometer0MaximumIntensity = 65535;
		internal const SimulatedFeature Spectrometer0Features = SimulatedFeature.GPIO | SimulatedFeature.SPIBus | SimulatedFeature.I2CBus
			| SimulatedFeature.SingleStrobe | SimulatedFeature.ContinuousStrobe | SimulatedFeature.ExternalTriggerDelay
			| SimulatedFeature.BoardTemperature | SimulatedFeature.DetectorTemperature | SimulatedFeature.ThermoElectric
			| SimulatedFeature.NonlinearityCorrectionProvider | SimulatedFeature.WavelengthCalibrationProvider
			| SimulatedFeature.StrayLightCorrection | SimulatedFeature.IrradianceCalibrationFactor | SimulatedFeature.Version;
		// Its factory calibration, in the EEPROM of each of its channels.
		internal const double Spectrometer0WavelengthIntercept = 187.25;
		internal const double Spectrometer0WavelengthFirst = 0.8613;
		internal const double Spectrometer0WavelengthSecond = -4.26e-5;
		internal const double Spectrometer0WavelengthThird = -1.1e-9;
		internal const int Spectrometer0NonlinearityOrder = 2;
		internal const double Spectrometer0NonlinearityCoefficient0 = 0.91;
		internal const double Spectrometer0NonlinearityCoefficient1 = 3.2e-6;
		internal const double Spectrometer0NonlinearityCoefficient2 = -4.5e-11;

		// Spectrometer 1: two channels, 14-bit, uncooled; an STS.
		internal const int Spectrometer1Channels = 2;
		internal const int Spectrometer1EnabledChannelMask = 0b11;
		internal const int Spectrometer1Pixels = 2048;
		internal const int Spectrometer1DarkPixels = 18;
		internal const int Spectrometer1MinimumIntegrationTime = 10;
		internal const int Spectrometer1MaximumIntegrationTime = 10000000;
		internal const int Spectrometer1MaximumIntensity = 16383;
		internal const SimulatedFeature Spectrometer1Features = SimulatedFeature.GPIO | SimulatedFeature.ContinuousStrobe
			| SimulatedFeature.CurrentOut | SimulatedFeature.AnalogIn | SimulatedFeature.AnalogOut | SimulatedFeature.LS450
			| SimulatedFeature.USB_LS450_ExternalTemperature | SimulatedFeature.UV_VIS_LightSource | SimulatedFeature.PixelBinning
			| SimulatedFeature.SpectrumType | SimulatedFeature.HighGainMode | SimulatedFeature.Indy | SimulatedFeature.InternalTrigger
			| SimulatedFeature.WavelengthCalibrationProvider | SimulatedFeature.Version | SimulatedFeature.STS;
		// Its factory calibration, in the EEPROM of each of its channels: no nonlinearity coefficients.
		internal const double Spectrometer1WavelengthIntercept = 339.5;
		internal const double Spectrometer1WavelengthFirst = 0.2212;
		internal const double Spectrometer1WavelengthSecond = -1.05e-5;
		internal const double Spectrometer1WavelengthThird = 2.3e-10;
		internal const int Spectrometer1NonlinearityOrder = 0;
		internal const double Spectrometer1NonlinearityCoefficient0 = 0.0;
		internal const double Spectrometer1NonlinearityCoefficient1 = 0.0;
		internal const double Spectrometer1NonlinearityCoefficient2 = 0.0;

		internal static int Channels(int i) => Pick(i, Spectrometer0Channels, Spectrometer1Channels);

		internal static int EnabledChannelMask(int i) => Pick(i, Spectrometer0EnabledChannelMask, Spectrometer1EnabledChannelMask);

		internal static int Pixels(int i) => Pick(i, Spectrometer0Pixels, Spectrometer1Pixels);

		internal static int DarkPixels(int i) => Pick(i, Spectrometer0DarkPixels, Spectrometer1DarkPixels);

		internal static int MinimumIntegrationTime(int i) => Pick(i, Spectrometer0MinimumIntegrationTime, Spectrometer1MinimumIntegrationTime);

		internal static int MaximumIntegrationTime(int i) => Pick(i, Spectrometer0MaximumIntegrationTime, Spectrometer1MaximumIntegrationTime);

		internal static int MaximumIntensity(int i) => Pick(i, Spectrometer0MaximumIntensity, Spectrometer1MaximumIntensity);

		internal static SimulatedFeature Features(int i) => (SimulatedFeature)Pick(i, (int)Spectrometer0Features, (int)Spectrometer1Features);

		internal static double WavelengthIntercept(int i) => Pick(i, Spectrometer0WavelengthIntercept, Spectrometer1WavelengthIntercept);

		internal static double WavelengthFirst(int i) => Pick(i, Spectrometer0WavelengthFirst, Spectrometer1WavelengthFirst);

		internal static double WavelengthSecond(int i) => Pick(i, Spectrometer0WavelengthSecond, Spectrometer1WavelengthSecond);

		internal static double WavelengthThird(int i) => Pick(i, Spectrometer0WavelengthThird, Spectrometer1WavelengthThird);

		internal static int NonlinearityOrder(int i) => Pick(i, Spectrometer0NonlinearityOrder, Spectrometer1NonlinearityOrder);

		internal static double NonlinearityCoefficient0(int i) => Pick(i, Spectrometer0NonlinearityCoefficient0, Spectrometer1NonlinearityCoefficient0);

		internal static double NonlinearityCoefficient1(int i) => Pick(i, Spectrometer0NonlinearityCoefficient1, Spectrometer1NonlinearityCoefficient1);

		internal static double NonlinearityCoefficient2(int i) => Pick(i, Spectrometer0NonlinearityCoefficient2, Spectrometer1NonlinearityCoefficient2);

		private static int Pick(int i, int spectrometer0, int spectrometer1) => i == 0 ? spectrometer0 : i == 1 ? spectrometer1 : 0;

		private static double Pick(int i, double spectrometer0, double spectrometer1) => i == 0 ? spectrometer0 : i == 1 ? spectrometer1 : 0.0;
	}
}
