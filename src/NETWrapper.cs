/*
 * Exposes a native Wrapper object to managed callers through a class that owns one instance of it
 * on a native heap. Each constructor allocates and constructs that instance and stores it in
 * _pWrapper. Nearly every public method then passes its arguments to the Wrapper member of the
 * same name and returns that member's result, with no conversion, checking or caching. Most device
 * calls come in pairs, one taking a channelIndex and one without, and the meaning of the shorter
 * form is left to Wrapper. Calibration setters first unwrap their NETCoefficients argument to its
 * native pointer. Dispose returns the native instance to NativeHeap and nulls the field, and no
 * other member may be used after that.
 */
using System;

namespace OmniDriver
{
    public partial class NETWrapper : IDisposable
    {
        /// <summary>
        /// The only handle to the native Wrapper this object owns. Both constructors set it before
        /// returning, every forwarding method dereferences it without a null check, and Dispose
        /// releases it through NativeHeap and sets it to null, so a null value marks a disposed
        /// instance. Because the class is partial, any other part of it shares this same field.
        /// </summary>
        private unsafe Wrapper * _pWrapper;

        /**************************************************************************
         * Constructors and Destructor
         ***************************************************************************/
        /// <summary>Constructor</summary>
        /// <param name='pUnmanagedWrapper'>cast void pointer to a wrapper object pointer</param>
        public unsafe NETWrapper(Wrapper * pUnmanagedWrapper)
        {
            // Obtains a raw block from NativeHeap.allocate, runs construct on it, and keeps the
            // pointer that construct returns, so construction happens before any other Wrapper
            // member touches the block. This instance owns the block, and Dispose hands it back
            // through NativeHeap.release.
            _pWrapper = ((Wrapper *)NativeHeap.allocate(1664u))->construct();
            // The supplied pointer is only passed to assign on the freshly constructed object and
            // is never stored in a field. The caller therefore keeps ownership of
            // pUnmanagedWrapper, and Dispose here never releases it. A null argument is passed to
            // assign unchecked.
            _pWrapper->assign(pUnmanagedWrapper);
        }

        /// <summary>Constructor</summary>
        /// <remarks>Creates a NETWrapper Object and initializes privately held Wrapper Object</remarks>
        public unsafe NETWrapper()
        {
            // Same allocation and construction as the other constructor but with no assign step,
            // so the object starts in whatever state construct leaves it.
            _pWrapper = ((Wrapper *)NativeHeap.allocate(1664u))->construct();
        }

        /// <summary>dereferencing the privately held Wrapper object</summary>
        /// <returns>Pointer to the privately held wrapper Object</returns>
        public unsafe Wrapper * getPointerToUnmanagedObject()
        {
            // Hands out the owned pointer without transferring ownership: the caller must not
            // release it and must not use it after Dispose frees the block, and once disposed this
            // returns null. NETCoefficients exposes its own native object through a method of the
            // same name, which the calibration setters below call.
            return _pWrapper;
        }

        /// <summary>Get the current build number</summary>
        public unsafe  Int32 getBuildNumber()
        {
            // The value comes straight from the native object on every call; nothing is cached
            // here.
            return _pWrapper->getBuildNumber();
        }

        /// <see cref="OmniDriver::Wrapper::setNetworkCommunicationParameters" >
        public unsafe void setNetworkCommunicationParameters(Int32 spectrometerIndex, Int32 socketTimeoutMilliseconds, Int16 checkForBytesAvailable, Int32 spectrumReadThrottleMilliseconds, Int32 spectrumReadRetryLimit)
        {
            // All five values, including the Int16 flag checkForBytesAvailable, reach Wrapper in
            // the same order and type. No range check is made here on the timeout, throttle or
            // retry limit, so zero or negative values are passed as they are.
            _pWrapper->setNetworkCommunicationParameters(spectrometerIndex, socketTimeoutMilliseconds, checkForBytesAvailable, spectrumReadThrottleMilliseconds, spectrumReadRetryLimit);
        }

        /// <see cref="OmniDriver::Wrapper::openAllSpectrometers" >
        public unsafe Int32 openAllSpectrometers()
        {
            // Returns Wrapper's Int32 result unchanged. The spectrometerIndex arguments taken by
            // other members are never checked against any count in this class, so any bound on
            // them is enforced, if at all, by Wrapper.
            return _pWrapper->openAllSpectrometers();
        }

        /// <see cref="OmniDriver::Wrapper::getMaximumIntegrationTime" >
        public unsafe Int32 getMaximumIntegrationTime(Int32 spectrometerIndex)
        {
            // Integration-time limits are only reported here. setIntegrationTime does not consult
            // them before forwarding, so this class never clamps or rejects an out-of-range usec.
            return _pWrapper->getMaximumIntegrationTime(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getMinimumIntegrationTime" >
        public unsafe Int32 getMinimumIntegrationTime(Int32 spectrometerIndex)
        {
            return _pWrapper->getMinimumIntegrationTime(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getMaximumIntensity" >
        public unsafe Int32 getMaximumIntensity(Int32 spectrometerIndex)
        {
            // Forwarded per spectrometer index only; unlike most queries here, this one has no
            // channel overload.
            return _pWrapper->getMaximumIntensity(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getNumberOfSpectrometersFound" >
        public unsafe Int32 getNumberOfSpectrometersFound()
        {
            // Reads the count from Wrapper on each call, so it reflects Wrapper's state at that
            // moment rather than a value saved when openAllSpectrometers ran.
            return _pWrapper->getNumberOfSpectrometersFound();
        }


        /// <see cref="OmniDriver::Wrapper::getNumberOfPixels" >
        public unsafe Int32 getNumberOfPixels(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Channel form of the pair: for example getNumberOfPixels(0, 1) sends spectrometer 0
            // and channel 1 to Wrapper, while the single-argument overload below sends only 0 and
            // leaves the channel to Wrapper.
            return _pWrapper->getNumberOfPixels(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getNumberOfPixels" >
        public unsafe Int32 getNumberOfPixels(Int32 spectrometerIndex)
        {
            // Shorter form; which channel it reports is decided inside Wrapper.
            return _pWrapper->getNumberOfPixels(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getNumberOfDarkPixels" >
        public unsafe Int32 getNumberOfDarkPixels(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Dark-pixel count is a separate query from getNumberOfPixels; this class neither
            // relates the two nor computes either.
            return _pWrapper->getNumberOfDarkPixels(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getNumberOfDarkPixels" >
        public unsafe Int32 getNumberOfDarkPixels(Int32 spectrometerIndex)
        {
            return _pWrapper->getNumberOfDarkPixels(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::setIntegrationTime" >
        public unsafe void setIntegrationTime(Int32 spectrometerIndex, Int32 channelIndex, Int32 usec)
        {
            // usec travels as an Int32 with no unit conversion, so Wrapper receives exactly the
            // caller's number.
            _pWrapper->setIntegrationTime(spectrometerIndex, channelIndex, usec);
        }

        /// <see cref="OmniDriver::Wrapper::setIntegrationTime" >
        public unsafe void setIntegrationTime(Int32 spectrometerIndex, Int32 usec)
        {
            _pWrapper->setIntegrationTime(spectrometerIndex, usec);
        }

        /// <see cref="OmniDriver::Wrapper::getIntegrationTime" >
        public unsafe Int32 getIntegrationTime(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // No copy of the last value set is kept here, so the result always comes from Wrapper.
            return _pWrapper->getIntegrationTime(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getIntegrationTime" >
        public unsafe Int32 getIntegrationTime(Int32 spectrometerIndex)
        {
            return _pWrapper->getIntegrationTime(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::setScansToAverage" >
        public unsafe void setScansToAverage(Int32 spectrometerIndex, Int32 channelIndex, Int32 numberOfScansToAverage)
        {
            // numberOfScansToAverage has no lower bound in this class, so zero or a negative count
            // reaches Wrapper unchanged.
            _pWrapper->setScansToAverage(spectrometerIndex, channelIndex, numberOfScansToAverage);
        }

        /// <see cref="OmniDriver::Wrapper::setScansToAverage" >
        public unsafe void setScansToAverage(Int32 spectrometerIndex, Int32 numberOfScansToAverage)
        {
            _pWrapper->setScansToAverage(spectrometerIndex, numberOfScansToAverage);
        }

        /// <see cref="OmniDriver::Wrapper::getScansToAverage" >
        public unsafe Int32 getScansToAverage(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getScansToAverage(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getScansToAverage" >
        public unsafe Int32 getScansToAverage(Int32 spectrometerIndex)
        {
            return _pWrapper->getScansToAverage(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::saveSTSConfiguration" >
        public unsafe Int16 saveSTSConfiguration(Int32 spectrometerIndex)
        {
            // The Int16 result is returned exactly as Wrapper produced it; this class does not
            // turn it into a bool or an exception.
            return _pWrapper->saveSTSConfiguration(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::setBoxcarWidth" >
        public unsafe void setBoxcarWidth(Int32 spectrometerIndex, Int32 channelIndex, Int32 numberOfPixelsOnEitherSideOfCenter)
        {
            // The per-side pixel count is forwarded unchanged; no smoothing of any spectrum
            // happens in this class.
            _pWrapper->setBoxcarWidth(spectrometerIndex, channelIndex, numberOfPixelsOnEitherSideOfCenter);
        }

        /// <see cref="OmniDriver::Wrapper::setBoxcarWidth" >
        public unsafe void setBoxcarWidth(Int32 spectrometerIndex, Int32 numberOfPixelsOnEitherSideOfCenter)
        {
            _pWrapper->setBoxcarWidth(spectrometerIndex, numberOfPixelsOnEitherSideOfCenter);
        }

        /// <see cref="OmniDriver::Wrapper::getBoxcarWidth" >
        public unsafe Int32 getBoxcarWidth(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Returns the width Wrapper holds rather than one remembered from setBoxcarWidth.
            return _pWrapper->getBoxcarWidth(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getBoxcarWidth" >
        public unsafe Int32 getBoxcarWidth(Int32 spectrometerIndex)
        {
            return _pWrapper->getBoxcarWidth(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::removeKey" >
        public unsafe void removeKey()
        {
            // Takes no index, so it acts on the single Wrapper instance as a whole, with no check
            // made here.
            _pWrapper->removeKey();
        }

        /// <see cref="OmniDriver::Wrapper::setCalibrationCoefficientsIntoBuffer" >
        public unsafe Int16 setCalibrationCoefficientsIntoBuffer(Int32 spectrometerIndex, Int32 channelIndex, NETCoefficients newCoefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstant, Int16 applyNonlinearityCoefficients)
        {
            // Unwraps the managed coefficients to their native pointer just before the call. The
            // pointer is held only in this local, so ownership of the Coefficients object stays
            // with newCoefficients.
            Coefficients * pCoefficients = newCoefficients.getPointerToUnmanagedObject();
            // The three Int16 apply flags go out in declared order: wavelength, stray light,
            // nonlinearity. All three share one type, so reordering them here would still compile
            // while applying the wrong section.
            return _pWrapper->setCalibrationCoefficientsIntoBuffer(spectrometerIndex,
                                                                   channelIndex,
                                                                   pCoefficients,
                                                                   applyWavelengthCoefficients,
                                                                   applyStrayLightConstant,
                                                                   applyNonlinearityCoefficients);
        }

        /// <see cref="OmniDriver::Wrapper::setCalibrationCoefficientsIntoBuffer" >
        public unsafe Int16 setCalibrationCoefficientsIntoBuffer(Int32 spectrometerIndex, NETCoefficients coefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstant, Int16 applyNonlinearityCoefficients)
        {
            // Same unwrapping as the channel form; coefficients must wrap a live native object for
            // the duration of the call.
            Coefficients * pCoefficients = coefficients.getPointerToUnmanagedObject();
            // No channelIndex is passed, so the shorter Wrapper overload picks the channel.
            return _pWrapper->setCalibrationCoefficientsIntoBuffer(spectrometerIndex,
                                                                   pCoefficients,
                                                                   applyWavelengthCoefficients,
                                                                   applyStrayLightConstant,
                                                                   applyNonlinearityCoefficients);
        }

        /// <see cref="OmniDriver::Wrapper::setCalibrationCoefficientsIntoEEProm" >
        public unsafe Int16 setCalibrationCoefficientsIntoEEProm(Int32 spectrometerIndex, Int32 channelIndex, NETCoefficients newCoefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstants, Int16 applyNonlinearityCoefficients)
        {
            // Counterpart of the buffer setter, with the same unwrapping and flag order. The
            // parameter named applyStrayLightConstants here fills the same slot that the buffer
            // overloads call applyStrayLightConstant.
            Coefficients * pCoefficients = newCoefficients.getPointerToUnmanagedObject();
            return _pWrapper->setCalibrationCoefficientsIntoEEProm(spectrometerIndex,
                                                                   channelIndex,
                                                                   pCoefficients,
                                                                   applyWavelengthCoefficients,
                                                                   applyStrayLightConstants,
                                                                   applyNonlinearityCoefficients);
        }

        /// <see cref="OmniDriver::Wrapper::setCalibrationCoefficientsIntoEEProm" >
        public unsafe Int16 setCalibrationCoefficientsIntoEEProm(Int32 spectrometerIndex, NETCoefficients coefficients, Int16 applyWavelengthCoefficients, Int16 applyStrayLightConstant, Int16 applyNonlinearityCoefficients)
        {
            Coefficients * pCoefficients = coefficients.getPointerToUnmanagedObject();
            // Shorter form; as with the buffer version, the channel choice belongs to Wrapper.
            return _pWrapper->setCalibrationCoefficientsIntoEEProm(spectrometerIndex,
                                                                   pCoefficients,
                                                                   applyWavelengthCoefficients,
                                                                   applyStrayLightConstant,
                                                                   applyNonlinearityCoefficients);
        }

        /// <see cref="OmniDriver::Wrapper::setDetectorSetPointCelsius" >
        public unsafe Int16 setDetectorSetPointCelsius(Int32 spectrometerIndex, Double temperatureCelsius)
        {
            // temperatureCelsius is passed as a Double without conversion or limit, and Wrapper's
            // Int16 result is returned unchanged.
            return _pWrapper->setDetectorSetPointCelsius(spectrometerIndex, temperatureCelsius);
        }

        /// <see cref="OmniDriver::Wrapper::setExternalTriggerMode" >
        public unsafe void setExternalTriggerMode(Int32 spectrometerIndex, Int32 channelIndex, Int32 mode)
        {
            // mode is a plain Int32 forwarded as is; this class defines no named values for it.
            _pWrapper->setExternalTriggerMode(spectrometerIndex, channelIndex, mode);
        }

        /// <see cref="OmniDriver::Wrapper::setExternalTriggerMode" >
        public unsafe void setExternalTriggerMode(Int32 spectrometerIndex, Int32 mode)
        {
            _pWrapper->setExternalTriggerMode(spectrometerIndex, mode);
        }

        /// <see cref="OmniDriver::Wrapper::getExternalTriggerMode" >
        public unsafe Int32 getExternalTriggerMode(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getExternalTriggerMode(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getExternalTriggerMode" >
        public unsafe Int32 getExternalTriggerMode(Int32 spectrometerIndex)
        {
            // Returns Int32, while the correction getters below return Int16, so callers cannot
            // assume a single return type across the getters.
            return _pWrapper->getExternalTriggerMode(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::setCorrectForElectricalDark" >
        public unsafe void setCorrectForElectricalDark(Int32 spectrometerIndex, Int32 channelIndex, Int32 enable)
        {
            // enable is an Int32, not a bool, and is forwarded unchanged, so any nonzero value
            // reaches Wrapper exactly as written. The matching getter returns Int16.
            _pWrapper->setCorrectForElectricalDark(spectrometerIndex, channelIndex, enable);
        }

        /// <see cref="OmniDriver::Wrapper::setCorrectForElectricalDark" >
        public unsafe void setCorrectForElectricalDark(Int32 spectrometerIndex, Int32 enable)
        {
            _pWrapper->setCorrectForElectricalDark(spectrometerIndex, enable);
        }

        /// <see cref="OmniDriver::Wrapper::getCorrectForElectricalDark" >
        public unsafe Int16 getCorrectForElectricalDark(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getCorrectForElectricalDark(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getCorrectForElectricalDark" >
        public unsafe Int16 getCorrectForElectricalDark(Int32 spectrometerIndex)
        {
            return _pWrapper->getCorrectForElectricalDark(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getCorrectForStrayLight" >
        public unsafe Int16 getCorrectForStrayLight(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Reports Wrapper's current setting. The stray-light input this class forwards is the
            // applyStrayLightConstant flag of the calibration setters.
            return _pWrapper->getCorrectForStrayLight(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getCorrectForStrayLight" >
        public unsafe Int16 getCorrectForStrayLight(Int32 spectrometerIndex)
        {
            return _pWrapper->getCorrectForStrayLight(spectrometerIndex);
        }


        /// <see cref="OmniDriver::Wrapper::setCorrectForDetectorNonlinearity" >
        public unsafe Int16 setCorrectForDetectorNonlinearity(Int32 spectrometerIndex, Int32 channelIndex, Int32 enable)
        {
            // Unlike the electrical-dark setter, this setter returns Wrapper's Int16 result, which
            // is passed back untouched.
            return _pWrapper->setCorrectForDetectorNonlinearity(spectrometerIndex, channelIndex, enable);
        }

        /// <see cref="OmniDriver::Wrapper::setCorrectForDetectorNonlinearity" >
        public unsafe Int16 setCorrectForDetectorNonlinearity(Int32 spectrometerIndex, Int32 enable)
        {
            return _pWrapper->setCorrectForDetectorNonlinearity(spectrometerIndex, enable);
        }

        /// <see cref="OmniDriver::Wrapper::getCorrectForDetectorNonlinearity" >
        public unsafe Int16 getCorrectForDetectorNonlinearity(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getCorrectForDetectorNonlinearity(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getCorrectForDetectorNonlinearity" >
        public unsafe Int16 getCorrectForDetectorNonlinearity(Int32 spectrometerIndex)
        {
            return _pWrapper->getCorrectForDetectorNonlinearity(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::setStrobeEnable" >
        public unsafe void setStrobeEnable(Int32 spectrometerIndex, Int32 channelIndex, Int32 lampOn)
        {
            // lampOn is forwarded as an Int32 flag. setAutoToggleStrobeLampEnable further down is
            // a separate setting that takes an Int16 instead.
            _pWrapper->setStrobeEnable(spectrometerIndex, channelIndex, lampOn);
        }

        /// <see cref="OmniDriver::Wrapper::setStrobeEnable" >
        public unsafe void setStrobeEnable(Int32 spectrometerIndex, Int32 lampOn)
        {
            _pWrapper->setStrobeEnable(spectrometerIndex, lampOn);
        }

        /// <see cref="OmniDriver::Wrapper::getStrobeEnable" >
        public unsafe Int32 getStrobeEnable(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getStrobeEnable(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getStrobeEnable" >
        public unsafe Int32 getStrobeEnable(Int32 spectrometerIndex)
        {
            return _pWrapper->getStrobeEnable(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelength" >
        public unsafe double getWavelength(Int32 spectrometerIndex, Int32 channelIndex, Int32 pixel)
        {
            // pixel is not bounds-checked against getNumberOfPixels. Each call is one Wrapper
            // call, so filling a whole spectrum's wavelengths costs one call per pixel.
            return _pWrapper->getWavelength( spectrometerIndex, channelIndex, pixel);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelength" >
        public unsafe double getWavelength(Int32 spectrometerIndex, Int32 pixel)
        {
            return _pWrapper->getWavelength(spectrometerIndex, pixel);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthIntercept>
        public unsafe double getWavelengthIntercept(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Intercept, First, Second and Third are separate Wrapper queries; this class does not
            // combine them, and getWavelength obtains its value from Wrapper directly.
            return _pWrapper->getWavelengthIntercept(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthIntercept>
        public unsafe double getWavelengthIntercept(Int32 spectrometerIndex)
        {
            return _pWrapper->getWavelengthIntercept(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthFirst>
        public unsafe double getWavelengthFirst(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getWavelengthFirst(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthFirst>
        public unsafe double getWavelengthFirst(Int32 spectrometerIndex)
        {
            return _pWrapper->getWavelengthFirst(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthSecond>
        public unsafe double getWavelengthSecond(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getWavelengthSecond(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthSecond>
        public unsafe double getWavelengthSecond(Int32 spectrometerIndex)
        {
            return _pWrapper->getWavelengthSecond(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthThird>
        public unsafe double getWavelengthThird(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->getWavelengthThird(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::getWavelengthThird>
        public unsafe double getWavelengthThird(Int32 spectrometerIndex)
        {
            return _pWrapper->getWavelengthThird(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::setTimeout>
        public unsafe Int32 setTimeout(Int32 spectrometerIndex, Int32 timeoutMilliseconds)
        {
            // Unlike most setters here, setTimeout has no channel overload and returns Wrapper's
            // Int32 result unchanged.
            return _pWrapper->setTimeout(spectrometerIndex, timeoutMilliseconds);
        }

        /// <see cref="OmniDriver::Wrapper::isTimeout" >
        public unsafe Int16 isTimeout(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Reports Wrapper's timeout state; nothing in this class ties it to the value given to
            // setTimeout.
            return _pWrapper->isTimeout(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isTimeout" >
        public unsafe Int16 isTimeout(Int32 spectrometerIndex)
        {
            return _pWrapper->isTimeout(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isSpectrumValid" >
        public unsafe Int16 isSpectrumValid(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->isSpectrumValid(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isSpectrumValid" >
        public unsafe Int16 isSpectrumValid(Int32 spectrometerIndex)
        {
            return _pWrapper->isSpectrumValid(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::stopAveraging" >
        public unsafe void stopAveraging(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // Forwarded without waiting; this class keeps no averaging state of its own.
            _pWrapper->stopAveraging(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::stopAveraging" >
        public unsafe void stopAveraging(Int32 spectrometerIndex)
        {
            _pWrapper->stopAveraging(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isSaturated" >
        public unsafe Int16 isSaturated(Int32 spectrometerIndex, Int32 channelIndex)
        {
            return _pWrapper->isSaturated(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isSaturated" >
        public unsafe Int16 isSaturated(Int32 spectrometerIndex)
        {
            return _pWrapper->isSaturated(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::closeAllSpectrometers" >
        public unsafe void closeAllSpectrometers()
        {
            // Closes devices through Wrapper but does not release the native object itself, so
            // Dispose is still needed to free _pWrapper.
            _pWrapper->closeAllSpectrometers();
        }

        /// <see cref="OmniDriver::Wrapper::closeSpectrometer" >
        public unsafe void closeSpectrometer(Int32 spectrometerIndex)
        {
            // Single-index counterpart of closeAllSpectrometers; no index is removed or renumbered
            // here.
            _pWrapper->closeSpectrometer(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedGPIO" >
        public unsafe short isFeatureSupportedGPIO(Int32 spectrometerIndex)
        {
            // Each isFeatureSupported member is a one-to-one forward that takes only a
            // spectrometer index and caches nothing. This one is declared short, which is the same
            // type as the Int16 the others return.
            return _pWrapper->isFeatureSupportedGPIO(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedSPIBus" >
        public unsafe short isFeatureSupportedSPIBus(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedSPIBus(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::sendSimulatedTriggerSignal" >
        public unsafe Int16 sendSimulatedTriggerSignal(Int32 spectrometerIndex)
        {
            // Wrapper's Int16 result is returned unchanged; no trigger mode is checked here before
            // sending.
            return _pWrapper->sendSimulatedTriggerSignal(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::flushSpectrum" >
        public unsafe Int16 flushSpectrum(Int32 spectrometerIndex)
        {
            return _pWrapper->flushSpectrum(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedSingleStrobe" >
        public unsafe Int16 isFeatureSupportedSingleStrobe(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedSingleStrobe(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedContinuousStrobe" >
        public unsafe Int16 isFeatureSupportedContinuousStrobe(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedContinuousStrobe(spectrometerIndex);

        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedCurrentOut" >
        public unsafe Int16 isFeatureSupportedCurrentOut(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedCurrentOut(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedBoardTemperature" >
        public unsafe Int16 isFeatureSupportedBoardTemperature(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedBoardTemperature(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedDetectorTemperature" >
        public unsafe Int16 isFeatureSupportedDetectorTemperature(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedDetectorTemperature(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedAnalogIn" >
        public unsafe Int16 isFeatureSupportedAnalogIn(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedAnalogIn(spectrometerIndex);

        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedAnalogOut" >
        public unsafe Int16 isFeatureSupportedAnalogOut(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedAnalogOut(spectrometerIndex);

        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedLS450" >
        public unsafe Int16 isFeatureSupportedLS450(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedLS450(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupported_USB_LS450_ExternalTemperature" >
        public unsafe Int16 isFeatureSupported_USB_LS450_ExternalTemperature(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupported_USB_LS450_ExternalTemperature(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupported_UV_VIS_LightSource" >
        public unsafe Int16 isFeatureSupported_UV_VIS_LightSource(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupported_UV_VIS_LightSource(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedPixelBinning" >
        public unsafe Int16 isFeatureSupportedPixelBinning(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedPixelBinning(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedSpectrumType" >
        public unsafe Int16 isFeatureSupportedSpectrumType(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedSpectrumType(spectrometerIndex);
        }


        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedExternalTriggerDelay" >
        public unsafe Int16 isFeatureSupportedExternalTriggerDelay(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedExternalTriggerDelay(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedI2CBus" >
        public unsafe Int16 isFeatureSupportedI2CBus(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedI2CBus(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedHighGainMode" >
        public unsafe Int16 isFeatureSupportedHighGainMode(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedHighGainMode(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedIrradianceCalibrationFactor" >
        public unsafe Int16 isFeatureSupportedIrradianceCalibrationFactor(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedIrradianceCalibrationFactor(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedNonlinearityCorrectionProvider" >
        public unsafe Int16 isFeatureSupportedNonlinearityCorrectionProvider(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedNonlinearityCorrectionProvider(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedStrayLightCorrection" >
        public unsafe Int16 isFeatureSupportedStrayLightCorrection(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedStrayLightCorrection(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedVersion" >
        public unsafe Int16 isFeatureSupportedVersion(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedVersion(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedWavelengthCalibrationProvider" >
        public unsafe Int16 isFeatureSupportedWavelengthCalibrationProvider(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedWavelengthCalibrationProvider(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedThermoElectric" >
        public unsafe Int16 isFeatureSupportedThermoElectric(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedThermoElectric(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedIndy" >
        public unsafe Int16 isFeatureSupportedIndy(Int32 spectrometerIndex)
        {
            return _pWrapper->isFeatureSupportedIndy(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::isFeatureSupportedInternalTrigger" >
        public unsafe Int16 isFeatureSupportedInternalTrigger(Int32 spectrometerIndex)
        {
            // Like the other feature queries, this takes only a spectrometer index and returns
            // Wrapper's Int16.
            return _pWrapper->isFeatureSupportedInternalTrigger(spectrometerIndex);
        }



        /// <see cref="OmniDriver::Wrapper::setAutoToggleStrobeLampEnable" >
        public unsafe void setAutoToggleStrobeLampEnable(Int32 spectrometerIndex, Int32 channelIndex, Int16 enable)
        {
            // enable is Int16 here, unlike the Int32 enable of the correction and strobe setters,
            // so callers pass a short.
            _pWrapper->setAutoToggleStrobeLampEnable(spectrometerIndex, channelIndex, enable);
        }

        /// <see cref="OmniDriver::Wrapper::setAutoToggleStrobeLampEnable" >
        public unsafe void setAutoToggleStrobeLampEnable(Int32 spectrometerIndex, Int16 enable)
        {
            _pWrapper->setAutoToggleStrobeLampEnable(spectrometerIndex, enable);
        }


        /// <see cref="OmniDriver::Wrapper::highSpdAcq_AllocateBuffer" >
        public unsafe void highSpdAcq_AllocateBuffer(Int32 spectrometerIndex, Int32 numberOfSpectra)
        {
            // numberOfSpectra is forwarded without a check for zero or negative values; this class
            // allocates no buffer memory itself.
            _pWrapper->highSpdAcq_AllocateBuffer(spectrometerIndex, numberOfSpectra);
        }


        /// <see cref="OmniDriver::Wrapper::highSpdAcq_StartAcquisition" >
        public unsafe void highSpdAcq_StartAcquisition(Int32 spectrometerIndex, Int32 channelIndex)
        {
            // This class enforces no order between allocating the buffer, starting, stopping and
            // reading results. Any required sequence is up to Wrapper.
            _pWrapper->highSpdAcq_StartAcquisition(spectrometerIndex, channelIndex);
        }

        /// <see cref="OmniDriver::Wrapper::highSpdAcq_StartAcquisition" >
        public unsafe void highSpdAcq_StartAcquisition(Int32 spectrometerIndex)
        {
            _pWrapper->highSpdAcq_StartAcquisition(spectrometerIndex);
        }

        /// <see cref="OmniDriver::Wrapper::highSpdAcq_StopAcquisition" >
        public unsafe void highSpdAcq_StopAcquisition()
        {
            // Takes no spectrometer index, so it acts on whatever acquisition Wrapper is tracking
            // rather than one chosen here.
            _pWrapper->highSpdAcq_StopAcquisition();
        }

        /// <see cref="OmniDriver::Wrapper::highSpdAcq_GetNumberOfSpectraAcquired" >
        public unsafe Int32 highSpdAcq_GetNumberOfSpectraAcquired()
        {
            // Like the stop call it takes no index, and the count comes from Wrapper on each call.
            return _pWrapper->highSpdAcq_GetNumberOfSpectraAcquired();
        }


        /// <see cref="OmniDriver::Wrapper::highSpdAcq_IsSaturated" >
        public unsafe Int16 highSpdAcq_IsSaturated(Int32 spectrumNumber)
        {
            // spectrumNumber is forwarded without a check against the count from
            // highSpdAcq_GetNumberOfSpectraAcquired.
            return _pWrapper->highSpdAcq_IsSaturated(spectrumNumber);
        }

        /// <see cref="OmniDriver::Wrapper::mainOBSOLETE" >
        public unsafe void mainOBSOLETE()
        {
            // Forwarded under the name Wrapper uses, with no arguments and no result.
            _pWrapper->mainOBSOLETE();
        }

        /// <summary>
        /// Public release path for the native object, which lives outside the garbage-collected
        /// heap and is freed only when Dispose runs. Calling it twice is harmless: the first call
        /// releases the object and nulls _pWrapper, and the second finds null and does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime it need not run a finalizer for this object, since Dispose has
            // already done the cleanup.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the same way whatever disposing holds. A derived class that overrides this
        /// frees the native object only by calling the base version.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null check means each native object is released at most once.
            if (_pWrapper != null)
            {
                // Goes back to the same NativeHeap that allocated it in the constructor.
                NativeHeap.release(_pWrapper);
                // Nulling the field marks the instance disposed, and getPointerToUnmanagedObject
                // returns null from now on. Every forwarding method would dereference this null
                // pointer, so none may be called after this.
                _pWrapper = null;
            }
        }
    }
}
