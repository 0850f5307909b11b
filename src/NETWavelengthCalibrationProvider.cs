/*
 * Wraps a native wavelength-calibration object kept in 1044 bytes of unmanaged memory from
 * AllocHGlobal. Both constructors build it with construct, and the pointer-taking constructor then
 * calls copy with the supplied native object. The stored pointer is handed out by
 * getPointerToUnmanagedObject and released only by Dispose, which frees the block and clears the
 * field, so the pointer is valid only before Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETWavelengthCalibrationProvider : IDisposable
    {
        /// <summary>
        /// The only state of the wrapper: the owned native pointer, null after Dispose.
        /// </summary>
        unsafe private OmniDriver.WavelengthCalibrationProvider* _pWavelengthCalibrationProvider;

        unsafe public NETWavelengthCalibrationProvider(WavelengthCalibrationProvider* pUnmanagedWavelengthCalibrationProvider)
        {
            WavelengthCalibrationProvider* pMemory = (WavelengthCalibrationProvider*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            // When construct throws, the flag is still false and the finally block releases the
            // allocation, so a failed construction leaves no block behind.
            try
            {
                if (pMemory != null)
                {
                    _pWavelengthCalibrationProvider = pMemory->construct();
                }
                else
                {
                    _pWavelengthCalibrationProvider = null;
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
            // Runs only after construct has returned, so copy always has a valid target.
            _pWavelengthCalibrationProvider->copy(pUnmanagedWavelengthCalibrationProvider);
        }

        unsafe public NETWavelengthCalibrationProvider()
        {
            WavelengthCalibrationProvider* pMemory = (WavelengthCalibrationProvider*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pWavelengthCalibrationProvider = pMemory->construct();
                }
                else
                {
                    _pWavelengthCalibrationProvider = null;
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
        unsafe public OmniDriver.WavelengthCalibrationProvider* getPointerToUnmanagedObject()
        {
            // Returns the pointer without transferring ownership; it is null after Dispose.
            return _pWavelengthCalibrationProvider;
        }

        public void Dispose()
        {
            Dispose(true);
            // The block is freed by the call above, so no finalizer needs to run for this object.
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pWavelengthCalibrationProvider != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pWavelengthCalibrationProvider));
                // Setting null here makes a repeated Dispose a no-op.
                _pWavelengthCalibrationProvider = null;
            }
        }
    }
}
