/*
 * Gives managed code a handle on one natively allocated Wrapper object and relays calls to it. A
 * constructor reserves memory from NativeHeap, constructs the object in place and, in the pointer
 * overload, also passes an existing Wrapper to assign. Apart from the constructors,
 * getPointerToUnmanagedObject and Dispose, each public method dereferences _pWrapper and forwards
 * its arguments and result unchanged, except that CCoCoefficients arguments travel as their native
 * pointers. Most methods take a spectrometer index, and many come in pairs with and without a
 * channel index. Dispose releases the native memory, after which no forwarding method may be
 * called.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class CCoWrapper : IDisposable
    {
        /// <summary>
        /// The native object this instance owns: written once by a constructor, cleared only by
        /// Dispose(bool), and read by every forwarding method without a null check.
        /// </summary>
        private unsafe Wrapper *_pWrapper;

        /// <summary>
        /// Builds a fresh native Wrapper of its own and then passes pUnmanagedWrapper to its assign
        /// method; the argument pointer itself is never stored, so Dispose later releases only the
        /// block allocated here.
        /// </summary>
        public unsafe CCoWrapper(Wrapper *pUnmanagedWrapper)
        {
            // Both constructors request the same size, so either way of building a CCoWrapper
            // yields an equally sized native block.
            Wrapper *pMemory = (Wrapper *)NativeHeap.allocate(1664u);
            // The flag stays false only if construct throws; the finally block then releases
            // pMemory so the failed construction does not keep it allocated, and the exception
            // continues to the caller.
            bool constructed = false;
            Wrapper *pWrapper;
            try
            {
                // If NativeHeap.allocate returns null, construct is skipped and pWrapper becomes
                // null; constructed still turns true, so the finally block releases nothing.
                pWrapper = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            // The field is set only after the try block succeeds, so a throwing construct never
            // leaves a pointer in _pWrapper.
            _pWrapper = pWrapper;
            // This call is the only difference from the parameterless constructor, which leaves
            // the new Wrapper as construct produced it.
            _pWrapper->assign(pUnmanagedWrapper);
        }


        /// <summary>
        /// Runs the same allocate, construct and guard sequence as the pointer constructor, without
        /// the assign step.
        /// </summary>
        public unsafe CCoWrapper()
        {
            Wrapper *pMemory = (Wrapper *)NativeHeap.allocate(1664u);
            bool constructed = false;
            Wrapper *pWrapper;
            try
            {
                pWrapper = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pWrapper = pWrapper;
        }

        /// <summary>
        /// Hands out the raw native pointer without giving up ownership: Dispose still releases
        /// this block, so the returned pointer should not be used once the owning CCoWrapper is
        /// disposed.
        /// </summary>
        public unsafe Wrapper* getPointerToUnmanagedObject()
        {
            return _pWrapper;
        }

        /// <summary>
        /// Nothing is cached on the managed side, so each call goes to the native object and
        /// returns its Int32 as given.
        /// </summary>
        public unsafe Int32 getBuildNumber()
        {
            return (_pWrapper->getBuildNumber() );
        }

        /// <summary>
        /// All five values reach the native call in the same order and type, with
        /// checkForBytesAvailable kept as Int16 and no range checks here on the timeout, throttle
        /// or retry limit.
        /// </summary>
        public unsafe void setNetworkCommunicationParameters(Int32 spectrometerIndex, Int32 socketTimeoutMilliseconds, Int16 checkForBytesAvailable, Int32 spectrumReadThrottleMilliseconds, Int32 spectrumReadRetryLimit)
        {
            _pWrapper->setNetworkCommunicationParameters(spectrometerIndex, socketTimeoutMilliseconds, checkForBytesAvailable, spectrumReadThrottleMilliseconds, spectrumReadRetryLimit);
        }

        /// <summary>
        /// Returns whatever Int32 the native call produces; no managed state records which
        /// spectrometers are open.
        /// </summary>
        public unsafe Int32 openAllSpectrometers()
        {
            return (_pWrapper->openAllSpectrometers() );
        }

        /// <summary>
        /// No range check is made here on spectrometerIndex, and the same holds for every index
        /// argument in this class; each goes straight to the native call.
        /// </summary>
        public unsafe Int32 getMaximumIntegrationTime(Int32 spectrometerIndex)
        {
            return (_pWrapper->getMaximumIntegrationTime(spectrometerIndex) );
        }

        public unsafe Int32 getMinimumIntegrationTime(Int32 spectrometerIndex)
        {
            return (_pWrapper->getMinimumIntegrationTime(spectrometerIndex) );
        }

        public unsafe Int32 getMaximumIntensity(Int32 spectrometerIndex)
        {
            return (_pWrapper->getMaximumIntensity(spectrometerIndex) );
        }

        /// <summary>
        /// The count is read from the native object on each call; this class keeps no copy of it.
        /// </summary>
        public unsafe Int32 getNumberOfSpectrometersFound()
        {
            return (_pWrapper->getNumberOfSpectrometersFound() );
        }

        /// <summary>
        /// Channel-qualified form; the overload below passes only spectrometerIndex to the matching
        /// native overload, and this with-and-without-channel pairing repeats for most
        /// per-spectrometer settings that follow.
        /// </summary>
        public unsafe Int32 getNumberOfPixels(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getNumberOfPixels(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getNumberOfPixels(Int32 spectrometerIndex)
        {
            return (_pWrapper->getNumberOfPixels(spectrometerIndex) );
        }

        public unsafe Int32 getNumberOfDarkPixels(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getNumberOfDarkPixels(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getNumberOfDarkPixels(Int32 spectrometerIndex)
        {
            return (_pWrapper->getNumberOfDarkPixels(spectrometerIndex) );
        }

        /// <summary>
        /// usec reaches the native call exactly as given, with no unit conversion and no clamping
        /// against the minimum and maximum integration times read above.
        /// </summary>
        public unsafe void setIntegrationTime(Int32 spectrometerIndex, Int32 channelIndex, Int32 usec)
        {
            _pWrapper->setIntegrationTime(spectrometerIndex, channelIndex, usec);
        }

        public unsafe void setIntegrationTime(Int32 spectrometerIndex, Int32 usec)
        {
            _pWrapper->setIntegrationTime(spectrometerIndex, usec);
        }

        /// <summary>
        /// Reads back from the native object rather than from a value kept by setIntegrationTime,
        /// since this class stores no managed copy of any setting.
        /// </summary>
        public unsafe Int32 getIntegrationTime(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getIntegrationTime(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getIntegrationTime(Int32 spectrometerIndex)
        {
            return (_pWrapper->getIntegrationTime(spectrometerIndex) );
        }

        /// <summary>
        /// numberOfScansToAverage is forwarded as is; zero or negative counts are not rejected on
        /// the managed side.
        /// </summary>
        public unsafe void setScansToAverage(Int32 spectrometerIndex, Int32 channelIndex, Int32 numberOfScansToAverage)
        {
            _pWrapper->setScansToAverage(spectrometerIndex, channelIndex, numberOfScansToAverage);
        }

        public unsafe void setScansToAverage(Int32 spectrometerIndex, Int32 numberOfScansToAverage)
        {
            _pWrapper->setScansToAverage(spectrometerIndex, numberOfScansToAverage);
        }

        public unsafe Int32 getScansToAverage(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getScansToAverage(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getScansToAverage(Int32 spectrometerIndex)
        {
            return (_pWrapper->getScansToAverage(spectrometerIndex) );
        }

        /// <summary>
        /// The native Int16 result comes back unchanged rather than being turned into a bool here.
        /// </summary>
        public unsafe Int16 saveSTSConfiguration(Int32 spectrometerIndex)
        {
            return (_pWrapper->saveSTSConfiguration(spectrometerIndex) );
        }

        /// <summary>
        /// numberOfPixelsOnEitherSideOfCenter is forwarded without checks; the getter pair below
        /// reads the setting back from the native object.
        /// </summary>
        public unsafe void setBoxcarWidth(Int32 spectrometerIndex, Int32 channelIndex, Int32 numberOfPixelsOnEitherSideOfCenter)
        {
            _pWrapper->setBoxcarWidth(spectrometerIndex, channelIndex, numberOfPixelsOnEitherSideOfCenter);
        }

        public unsafe void setBoxcarWidth(Int32 spectrometerIndex, Int32 numberOfPixelsOnEitherSideOfCenter)
        {
            _pWrapper->setBoxcarWidth(spectrometerIndex, numberOfPixelsOnEitherSideOfCenter);
        }

        public unsafe Int32 getBoxcarWidth(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getBoxcarWidth(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getBoxcarWidth(Int32 spectrometerIndex)
        {
            return (_pWrapper->getBoxcarWidth(spectrometerIndex) );
        }

       

        /// <summary>
        /// Takes no index at all, so no spectrometer is selected by this call on the managed side.
        /// </summary>
        public unsafe void removeKey()
        {
            _pWrapper->removeKey();
        }

        /// <summary>
        /// Unwraps newCoefficients to its native Coefficients pointer and passes it with the three
        /// Int16 apply flags in their given order; a null newCoefficients throws
        /// NullReferenceException before the native call is made.
        /// </summary>
        public unsafe Int16 setCalibrationCoefficientsIntoBuffer(Int32 spectrometerIndex, Int32 channelIndex, CCoCoefficients newCoefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstant, Int16 applyNonlinearityCoefficients)
        {
            Coefficients *pCoeffs = newCoefficients.getPointerToUnmanagedObject();
            return (_pWrapper->setCalibrationCoefficientsIntoBuffer(spectrometerIndex, channelIndex, pCoeffs, applyWavelengthCoefficients, applyStrayLightConstant, applyNonlinearityCoefficients) );
        }

        /// <summary>
        /// Same unwrapping and argument order as the channel form above, minus channelIndex.
        /// </summary>
        public unsafe Int16 setCalibrationCoefficientsIntoBuffer(Int32 spectrometerIndex, CCoCoefficients coefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstant, Int16 applyNonlinearityCoefficients)
        {
            Coefficients *pCoeffs = coefficients.getPointerToUnmanagedObject();
            return (_pWrapper->setCalibrationCoefficientsIntoBuffer(spectrometerIndex, pCoeffs, applyWavelengthCoefficients, applyStrayLightConstant, applyNonlinearityCoefficients) );
        }

        /// <summary>
        /// Mirrors the buffer variant above, unwrapping the CCoCoefficients argument the same way;
        /// only the native method called differs.
        /// </summary>
        public unsafe Int16 setCalibrationCoefficientsIntoEEProm(Int32 spectrometerIndex, Int32 channelIndex, CCoCoefficients newCoefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstants, Int16 applyNonlinearityCoefficients)
        {
            Coefficients *pCoeffs = newCoefficients.getPointerToUnmanagedObject();
            return (_pWrapper->setCalibrationCoefficientsIntoEEProm(spectrometerIndex, channelIndex, pCoeffs, applyWavelengthCoefficients, applyStrayLightConstants, applyNonlinearityCoefficients) );
        }

        public unsafe Int16 setCalibrationCoefficientsIntoEEProm(Int32 spectrometerIndex, CCoCoefficients coefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstant, Int16 applyNonlinearityCoefficients)
        {
            Coefficients *pCoeffs = coefficients.getPointerToUnmanagedObject();
            return (_pWrapper->setCalibrationCoefficientsIntoEEProm(spectrometerIndex, pCoeffs, applyWavelengthCoefficients, applyStrayLightConstant, applyNonlinearityCoefficients) );
        }

        /// <summary>
        /// The double is forwarded without conversion and the native Int16 result is returned as
        /// is.
        /// </summary>
        public unsafe Int16 setDetectorSetPointCelsius(Int32 spectrometerIndex, double temperatureCelsius)
        {
            return (_pWrapper->setDetectorSetPointCelsius(spectrometerIndex, temperatureCelsius) );
        }

        /// <summary>
        /// mode is an Int32 passed through unchanged; which values it may take is decided by the
        /// native object, not checked here.
        /// </summary>
        public unsafe void setExternalTriggerMode(Int32 spectrometerIndex, Int32 channelIndex, Int32 mode)
        {
            _pWrapper->setExternalTriggerMode(spectrometerIndex, channelIndex, mode);
        }

        public unsafe void setExternalTriggerMode(Int32 spectrometerIndex, Int32 mode)
        {
            _pWrapper->setExternalTriggerMode(spectrometerIndex, mode);
        }

        public unsafe Int32 getExternalTriggerMode(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getExternalTriggerMode(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getExternalTriggerMode(Int32 spectrometerIndex)
        {
            return (_pWrapper->getExternalTriggerMode(spectrometerIndex) );
        }

        /// <summary>
        /// Setters in this group take enable as Int32 while the matching getters return Int16; each
        /// type passes through unchanged, with no conversion between them.
        /// </summary>
        public unsafe void setCorrectForElectricalDark(Int32 spectrometerIndex, Int32 channelIndex, Int32 enable)
        {
            _pWrapper->setCorrectForElectricalDark(spectrometerIndex, channelIndex, enable);
        }

        public unsafe void setCorrectForElectricalDark(Int32 spectrometerIndex, Int32 enable)
        {
            _pWrapper->setCorrectForElectricalDark(spectrometerIndex, enable);
        }

        public unsafe Int16 getCorrectForElectricalDark(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getCorrectForElectricalDark(spectrometerIndex, channelIndex) );
        }

        public unsafe Int16 getCorrectForElectricalDark(Int32 spectrometerIndex)
        {
            return (_pWrapper->getCorrectForElectricalDark(spectrometerIndex) );
        }

        /// <summary>
        /// This class offers no setter for this value, only these two getters.
        /// </summary>
        public unsafe Int16 getCorrectForStrayLight(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getCorrectForStrayLight(spectrometerIndex, channelIndex) );
        }

        public unsafe Int16 getCorrectForStrayLight(Int32 spectrometerIndex)
        {
            return (_pWrapper->getCorrectForStrayLight(spectrometerIndex) );
        }

        /// <summary>
        /// Unlike setCorrectForElectricalDark, this setter returns the native Int16 result for the
        /// caller to inspect.
        /// </summary>
        public unsafe Int16 setCorrectForDetectorNonlinearity(Int32 spectrometerIndex, Int32 channelIndex, Int32 enable)
        {
            return (_pWrapper->setCorrectForDetectorNonlinearity(spectrometerIndex, channelIndex, enable) );
        }

        public unsafe Int16 setCorrectForDetectorNonlinearity(Int32 spectrometerIndex, Int32 enable)
        {
            return (_pWrapper->setCorrectForDetectorNonlinearity(spectrometerIndex, enable) );
        }

        public unsafe Int16 getCorrectForDetectorNonlinearity(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getCorrectForDetectorNonlinearity(spectrometerIndex, channelIndex) );
        }

        public unsafe Int16 getCorrectForDetectorNonlinearity(Int32 spectrometerIndex)
        {
            return (_pWrapper->getCorrectForDetectorNonlinearity(spectrometerIndex) );
        }

        /// <summary>
        /// lampOn is Int32 here, while setAutoToggleStrobeLampEnable further down takes its enable
        /// flag as Int16.
        /// </summary>
        public unsafe void setStrobeEnable(Int32 spectrometerIndex, Int32 channelIndex, Int32 lampOn)
        {
            _pWrapper->setStrobeEnable(spectrometerIndex, channelIndex, lampOn);
        }

        public unsafe void setStrobeEnable(Int32 spectrometerIndex, Int32 lampOn)
        {
            _pWrapper->setStrobeEnable(spectrometerIndex, lampOn);
        }

        public unsafe Int32 getStrobeEnable(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getStrobeEnable(spectrometerIndex, channelIndex) );
        }

        public unsafe Int32 getStrobeEnable(Int32 spectrometerIndex)
        {
            return (_pWrapper->getStrobeEnable(spectrometerIndex) );
        }

        /// <summary>
        /// pixel is forwarded as an index with no check against getNumberOfPixels.
        /// </summary>
        public unsafe double getWavelength(Int32 spectrometerIndex, Int32 channelIndex, Int32 pixel)
        {
            return (_pWrapper->getWavelength(spectrometerIndex, channelIndex, pixel) );
        }

        public unsafe double getWavelength(Int32 spectrometerIndex, Int32 pixel)
        {
            return (_pWrapper->getWavelength(spectrometerIndex, pixel) );
        }

        /// <summary>
        /// The intercept and the first, second and third values below are each read straight from
        /// the native object per call, in with- and without-channel pairs; nothing combines them on
        /// the managed side.
        /// </summary>
        public unsafe double getWavelengthIntercept(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getWavelengthIntercept(spectrometerIndex, channelIndex) );
        }

        public unsafe double getWavelengthIntercept(Int32 spectrometerIndex)
        {
            return (_pWrapper->getWavelengthIntercept(spectrometerIndex) );
        }

        public unsafe double getWavelengthFirst(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getWavelengthFirst(spectrometerIndex, channelIndex) );
        }

        public unsafe double getWavelengthFirst(Int32 spectrometerIndex)
        {
            return (_pWrapper->getWavelengthFirst(spectrometerIndex) );
        }

        public unsafe double getWavelengthSecond(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getWavelengthSecond(spectrometerIndex, channelIndex) );
        }

        public unsafe double getWavelengthSecond(Int32 spectrometerIndex)
        {
            return (_pWrapper->getWavelengthSecond(spectrometerIndex) );
        }

        public unsafe double getWavelengthThird(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->getWavelengthThird(spectrometerIndex, channelIndex) );
        }

        public unsafe double getWavelengthThird(Int32 spectrometerIndex)
        {
            return (_pWrapper->getWavelengthThird(spectrometerIndex) );
        }

       

        /// <summary>
        /// Returns the native Int32 result; unlike isTimeout below, this has no channel form.
        /// </summary>
        public unsafe Int32 setTimeout(Int32 spectrometerIndex, Int32 timeoutMilliseconds)
        {
            return (_pWrapper->setTimeout(spectrometerIndex, timeoutMilliseconds) );
        }

        public unsafe Int16 isTimeout(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->isTimeout(spectrometerIndex, channelIndex) );
        }

        public unsafe Int16 isTimeout(Int32 spectrometerIndex)
        {
            return (_pWrapper->isTimeout(spectrometerIndex) );
        }

        public unsafe Int16 isSpectrumValid(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->isSpectrumValid(spectrometerIndex, channelIndex) );
        }

        public unsafe Int16 isSpectrumValid(Int32 spectrometerIndex)
        {
            return (_pWrapper->isSpectrumValid(spectrometerIndex) );
        }

        /// <summary>
        /// Returns nothing, so the managed side gets no confirmation back from the native call.
        /// </summary>
        public unsafe void stopAveraging(Int32 spectrometerIndex, Int32 channelIndex)
        {
            _pWrapper->stopAveraging(spectrometerIndex, channelIndex);
        }

        public unsafe void stopAveraging(Int32 spectrometerIndex)
        {
            _pWrapper->stopAveraging(spectrometerIndex);
        }

        public unsafe Int16 isSaturated(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return (_pWrapper->isSaturated(spectrometerIndex, channelIndex) );
        }

        public unsafe Int16 isSaturated(Int32 spectrometerIndex)
        {
            return (_pWrapper->isSaturated(spectrometerIndex) );
        }

        /// <summary>
        /// Does not release _pWrapper; the native object stays allocated, and still owned by this
        /// instance, until Dispose.
        /// </summary>
        public unsafe void closeAllSpectrometers()
        {
            _pWrapper->closeAllSpectrometers();
        }

        public unsafe void closeSpectrometer(Int32 spectrometerIndex)
        {
            _pWrapper->closeSpectrometer(spectrometerIndex);
        }

        /// <summary>
        /// Each isFeatureSupported method from here down takes only spectrometerIndex, has no
        /// channel overload and returns the native Int16 unchanged.
        /// </summary>
        public unsafe Int16 isFeatureSupportedGPIO(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedGPIO(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedSPIBus(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedSPIBus(spectrometerIndex) );
        }

        public unsafe Int16 sendSimulatedTriggerSignal(Int32 spectrometerIndex)
        {
            return (_pWrapper->sendSimulatedTriggerSignal(spectrometerIndex) );
        }

        public unsafe Int16 flushSpectrum(Int32 spectrometerIndex)
        {
            return (_pWrapper->flushSpectrum(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedSingleStrobe(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedSingleStrobe(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedContinuousStrobe(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedContinuousStrobe(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedCurrentOut(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedCurrentOut(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedBoardTemperature(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedBoardTemperature(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedDetectorTemperature(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedDetectorTemperature(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedAnalogIn(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedAnalogIn(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedAnalogOut(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedAnalogOut(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedLS450(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedLS450(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupported_USB_LS450_ExternalTemperature(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupported_USB_LS450_ExternalTemperature(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupported_UV_VIS_LightSource(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupported_UV_VIS_LightSource(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedPixelBinning(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedPixelBinning(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedSpectrumType(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedSpectrumType(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedExternalTriggerDelay(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedExternalTriggerDelay(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedI2CBus(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedI2CBus(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedHighGainMode(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedHighGainMode(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedIrradianceCalibrationFactor(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedIrradianceCalibrationFactor(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedNonlinearityCorrectionProvider(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedNonlinearityCorrectionProvider(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedStrayLightCorrection(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedStrayLightCorrection(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedVersion(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedVersion(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedWavelengthCalibrationProvider(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedWavelengthCalibrationProvider(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedThermoElectric(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedThermoElectric(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedIndy(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedIndy(spectrometerIndex) );
        }

        public unsafe Int16 isFeatureSupportedInternalTrigger(Int32 spectrometerIndex)
        {
            return (_pWrapper->isFeatureSupportedInternalTrigger(spectrometerIndex) );
        }

        /// <summary>
        /// enable is Int16 here, unlike the Int32 lampOn of setStrobeEnable.
        /// </summary>
        public unsafe void setAutoToggleStrobeLampEnable(Int32 spectrometerIndex, Int32 channelIndex, Int16 enable)
        {
            _pWrapper->setAutoToggleStrobeLampEnable(spectrometerIndex, channelIndex, enable);
        }

        public unsafe void setAutoToggleStrobeLampEnable(Int32 spectrometerIndex, Int16 enable)
        {
            _pWrapper->setAutoToggleStrobeLampEnable(spectrometerIndex, enable);
        }

        /// <summary>
        /// numberOfSpectra goes to the native side unchecked; whatever buffer results is held by
        /// the native object, not by this class.
        /// </summary>
        public unsafe void highSpdAcq_AllocateBuffer(Int32 spectrometerIndex, Int32 numberOfSpectra)
        {
            _pWrapper->highSpdAcq_AllocateBuffer(spectrometerIndex, numberOfSpectra);
        }

        public unsafe void highSpdAcq_StartAcquisition(Int32 spectrometerIndex, Int32 channelIndex)
        {
            _pWrapper->highSpdAcq_StartAcquisition(spectrometerIndex, channelIndex);
        }

        public unsafe void highSpdAcq_StartAcquisition(Int32 spectrometerIndex)
        {
            _pWrapper->highSpdAcq_StartAcquisition(spectrometerIndex);
        }

        /// <summary>
        /// The stop, count and saturation calls take no spectrometer index, so they work on state
        /// kept inside the native Wrapper rather than on an index supplied here.
        /// </summary>
        public unsafe void highSpdAcq_StopAcquisition()
        {
            _pWrapper->highSpdAcq_StopAcquisition();
        }

        public unsafe Int32 highSpdAcq_GetNumberOfSpectraAcquired()
        {
            return (_pWrapper->highSpdAcq_GetNumberOfSpectraAcquired() );
        }

        /// <summary>
        /// spectrumNumber is forwarded as is, with no check against
        /// highSpdAcq_GetNumberOfSpectraAcquired.
        /// </summary>
        public unsafe Int16 highSpdAcq_IsSaturated(Int32 spectrumNumber)
        {
            return (_pWrapper->highSpdAcq_IsSaturated(spectrumNumber) );
        }

        public unsafe void mainOBSOLETE()
        {
            _pWrapper->mainOBSOLETE();
        }

        /// <summary>
        /// Runs the release through Dispose(true) and then calls GC.SuppressFinalize, telling the
        /// runtime not to run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, so the native block is released on both paths; an
        /// override that skips the base call leaves the block allocated.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null test makes a second Dispose a no-op and skips the release when construction
            // left the field null.
            if (_pWrapper != null)
            {
                NativeHeap.release(_pWrapper);
                // Clearing the field is what keeps repeat Dispose calls from releasing the same
                // block twice.
                _pWrapper = null;
            }
        }
    }
}
