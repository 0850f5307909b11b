/*
 * Wraps a native stray-light correction object held in 1044 bytes of unmanaged memory from
 * AllocHGlobal. Both constructors build it with construct, and the pointer-taking one then calls
 * copy with the supplied native object. getStrayLight and setStrayLight forward straight to that
 * object, and Dispose releases the block, after which the stored pointer is null and must not be
 * used.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETStrayLightCorrection : IDisposable
    {
        /// <summary>
        /// Owned native pointer, read by every member and set to null by Dispose.
        /// </summary>
        unsafe private OmniDriver.StrayLightCorrection* _pStrayLightCorrection;

        unsafe public NETStrayLightCorrection(StrayLightCorrection* pUnmanagedStrayLightCorrection)
        {
            StrayLightCorrection* pMemory = (StrayLightCorrection*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            // When construct throws, constructed is still false, so the finally block frees the
            // block and only the exception leaves the constructor.
            try
            {
                if (pMemory != null)
                {
                    _pStrayLightCorrection = pMemory->construct();
                }
                else
                {
                    _pStrayLightCorrection = null;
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
            // Runs only after construct has returned, so copy always has a constructed target.
            _pStrayLightCorrection->copy(pUnmanagedStrayLightCorrection);
        }

        unsafe public NETStrayLightCorrection()
        {
            StrayLightCorrection* pMemory = (StrayLightCorrection*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pStrayLightCorrection = pMemory->construct();
                }
                else
                {
                    _pStrayLightCorrection = null;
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
        unsafe public OmniDriver.StrayLightCorrection* getPointerToUnmanagedObject()
        {
            // Returns the wrapper's own pointer without giving up ownership; it is null after
            // Dispose.
            return _pStrayLightCorrection;
        }

        unsafe public double getStrayLight(int param0)
        {
            return _pStrayLightCorrection->getStrayLight(param0);
        }

        unsafe public void setStrayLight(double param0, int param1)
        {
            // The double value comes first and the int second, while getStrayLight takes only the
            // int; both are passed on unchanged.
            _pStrayLightCorrection->setStrayLight(param0, param1);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pStrayLightCorrection != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pStrayLightCorrection));
                // With the field null, a later Dispose skips the free.
                _pStrayLightCorrection = null;
            }
        }
    }
}
