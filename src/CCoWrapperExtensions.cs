/*
 * Wraps an owned native WrapperExtensions object that answers per-spectrometer queries: spectrum
 * validity, channel counts and enabled state, saturation intensity, and switching raw spectrum
 * mode. Every call forwards the held pointer plus the given indices to a Module1 function and
 * returns its result unchanged, with short values standing for flags or status. Indices are not
 * range-checked in this class.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoWrapperExtensions : System.IDisposable
    {
        /// <summary>
        /// Null after Dispose or when allocation returned null.
        /// </summary>
        unsafe private WrapperExtensions* _pWrapperExtensions;
        unsafe public CCoWrapperExtensions(WrapperExtensions* pUnmanagedWrapperExtensions)
        {
            // Passes 1084u to Module1.@new and initialises only a non-null result.
            WrapperExtensions* pMemory = (WrapperExtensions*)Module1.@new(1084u);
            if (pMemory != null)
            {
                _pWrapperExtensions = Module1.WrapperExtensions(pMemory);
            }
            else
            {
                _pWrapperExtensions = null;
            }

            Module1.WrapperExtensions_copy(_pWrapperExtensions, pUnmanagedWrapperExtensions);
        }

        public unsafe CCoWrapperExtensions()
        {
            WrapperExtensions* pMemory = (WrapperExtensions*)Module1.@new(1084u);
            if (pMemory != null)
            {
                _pWrapperExtensions = Module1.WrapperExtensions(pMemory);
            }
            else
            {
                _pWrapperExtensions = null;
            }
        }
        unsafe public WrapperExtensions* getPointerToUnmanagedObject()
        {
            return this._pWrapperExtensions;
        }
        unsafe public short isSpectrumValid(int spectrometerIndex, int channelIndex)
        {
            return Module1.isSpectrumValid(this._pWrapperExtensions, spectrometerIndex, channelIndex);
        }

        /// <summary>
        /// This overload, without channelIndex, calls a separate Module1.isSpectrumValid overload,
        /// so which channel it covers is decided there.
        /// </summary>
        unsafe public short isSpectrumValid(int spectrometerIndex)
        {
            return Module1.isSpectrumValid(this._pWrapperExtensions, spectrometerIndex);
        }
        unsafe public int getNumberOfChannels(int spectrometerIndex)
        {
            return Module1.getNumberOfChannels(this._pWrapperExtensions, spectrometerIndex);
        }
        /// <summary>
        /// Counts are read from Module1 on each call; this class caches nothing.
        /// </summary>
        unsafe public int getNumberOfEnabledChannels(int spectrometerIndex)
        {
            return Module1.getNumberOfEnabledChannels(this._pWrapperExtensions, spectrometerIndex);
        }
        unsafe public short isChannelEnabled(int spectrometerIndex, int channelIndex)
        {
            return Module1.isChannelEnabled(this._pWrapperExtensions, spectrometerIndex, channelIndex);
        }
        unsafe public int getSaturationIntensity(int spectrometerIndex)
        {
            return Module1.getSaturationIntensity(this._pWrapperExtensions, spectrometerIndex);
        }
        /// <summary>
        /// Returns Module1's short result rather than void, unlike most setters in these wrappers.
        /// </summary>
        unsafe public short setSaturationIntensity(int spectrometerIndex, int saturationIntensity)
        {
            return Module1.setSaturationIntensity(this._pWrapperExtensions, spectrometerIndex, saturationIntensity);
        }
        /// <summary>
        /// Returns Module1's short result, while disableRawSpectrumMode returns nothing.
        /// </summary>
        unsafe public short enableRawSpectrumMode()
        {
            return Module1.enableRawSpectrumMode(this._pWrapperExtensions);
        }
        unsafe public void demonstrateBrilanorSpectrometer()
        {
            Module1.demonstrateBrilanorSpectrometer(this._pWrapperExtensions);
        }
        unsafe public void disableRawSpectrumMode()
        {
            Module1.disableRawSpectrumMode(this._pWrapperExtensions);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes once and nulls the field, so repeated Dispose calls skip the delete.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pWrapperExtensions != null)
            {
                Module1.delete(_pWrapperExtensions);
                _pWrapperExtensions = null;
            }
        }


    }
}
