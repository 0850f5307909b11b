/*
 * Gives managed code per-spectrometer queries and settings on a native extensions object held in
 * 1084 bytes of unmanaged memory from AllocHGlobal. Both constructors run construct on the block,
 * and the pointer-taking constructor then calls copy with the supplied native object. Each member
 * passes its spectrometer index, channel index and value arguments straight through and returns
 * the native result unchanged, with yes/no answers as short. Dispose frees the block and nulls the
 * pointer, so every call must come before it.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETWrapperExtensions : IDisposable
    {
        /// <summary>
        /// Owned native pointer read by every forwarding method; it is null after Dispose.
        /// </summary>
        unsafe private OmniDriver.WrapperExtensions* _pWrapperExtensions;

        unsafe public NETWrapperExtensions(WrapperExtensions* pUnmanagedWrapperExtensions)
        {
            WrapperExtensions* pMemory = (WrapperExtensions*)Marshal.AllocHGlobal(1084).ToPointer();
            bool constructed = false;
            // A throw from construct leaves constructed false, and the finally block then frees
            // the allocation before the exception leaves.
            try
            {
                if (pMemory != null)
                {
                    _pWrapperExtensions = pMemory->construct();
                }
                else
                {
                    _pWrapperExtensions = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
            // Reached only after a successful construct, so copy always runs on a constructed
            // object.
            _pWrapperExtensions->copy(pUnmanagedWrapperExtensions);
        }

        unsafe public NETWrapperExtensions()
        {
            WrapperExtensions* pMemory = (WrapperExtensions*)Marshal.AllocHGlobal(1084).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pWrapperExtensions = pMemory->construct();
                }
                else
                {
                    _pWrapperExtensions = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
        }

        // GetPointerToUnmanagedObject
        unsafe public OmniDriver.WrapperExtensions* getPointerToUnmanagedObject()
        {
            // Ownership stays with this wrapper, and the result is null once Dispose has run.
            return _pWrapperExtensions;
        }

        unsafe public short isSpectrumValid(int spectrometerIndex, int channelIndex)
        {
            // The two isSpectrumValid overloads differ only in whether a channel index is passed;
            // each calls the native overload with the same argument list.
            return _pWrapperExtensions->isSpectrumValid(spectrometerIndex, channelIndex);
        }

        unsafe public short isSpectrumValid(int spectrometerIndex)
        {
            return _pWrapperExtensions->isSpectrumValid(spectrometerIndex);
        }

        unsafe public int getNumberOfChannels(int spectrometerIndex)
        {
            // getNumberOfChannels and getNumberOfEnabledChannels are separate native calls, and
            // isChannelEnabled checks one channel by index.
            return _pWrapperExtensions->getNumberOfChannels(spectrometerIndex);
        }

        unsafe public int getNumberOfEnabledChannels(int spectrometerIndex)
        {
            return _pWrapperExtensions->getNumberOfEnabledChannels(spectrometerIndex);
        }

        unsafe public short isChannelEnabled(int spectrometerIndex, int channelIndex)
        {
            return _pWrapperExtensions->isChannelEnabled(spectrometerIndex, channelIndex);
        }

        unsafe public int getSaturationIntensity(int spectrometerIndex)
        {
            return _pWrapperExtensions->getSaturationIntensity(spectrometerIndex);
        }

        unsafe public short setSaturationIntensity(int spectrometerIndex, int saturationIntensity)
        {
            // Unlike getSaturationIntensity, the setter returns the native short result, which is
            // passed back unchanged.
            return _pWrapperExtensions->setSaturationIntensity(spectrometerIndex, saturationIntensity);
        }

        unsafe public short enableRawSpectrumMode()
        {
            // enableRawSpectrumMode returns the native short, while disableRawSpectrumMode returns
            // nothing.
            return _pWrapperExtensions->enableRawSpectrumMode();
        }

        unsafe public void demonstrateBrilanorSpectrometer()
        {
            _pWrapperExtensions->demonstrateBrilanorSpectrometer();
        }

        unsafe public void disableRawSpectrumMode()
        {
            _pWrapperExtensions->disableRawSpectrumMode();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pWrapperExtensions != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pWrapperExtensions));
                // Clearing the field lets a repeated Dispose skip the free.
                _pWrapperExtensions = null;
            }
        }
    }
}
