/*
 * Holds a native SPI bus object in 1024 bytes of unmanaged memory from AllocHGlobal. Each
 * constructor calls construct on the new block and keeps the resulting pointer, and the
 * pointer-taking one then calls copy with the native object it was given. The pointer is exposed
 * raw and is released only through Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETSPIBus : IDisposable
    {
        /// <summary>
        /// Owned pointer to the native object; it is null once Dispose has run.
        /// </summary>
        unsafe private OmniDriver.SPIBus* _pSPIBus;

        unsafe public NETSPIBus(SPIBus* pUnmanagedSPIBus)
        {
            SPIBus* pMemory = (SPIBus*)Marshal.AllocHGlobal(1024).ToPointer();
            bool constructed = false;
            // A throw from construct leaves constructed false, and the finally block then frees
            // the block before the exception propagates.
            try
            {
                if (pMemory != null)
                {
                    _pSPIBus = pMemory->construct();
                }
                else
                {
                    _pSPIBus = null;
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
            // Runs only after a successful construct, so copy never touches a block freed by the
            // finally.
            _pSPIBus->copy(pUnmanagedSPIBus);
        }

        unsafe public NETSPIBus()
        {
            SPIBus* pMemory = (SPIBus*)Marshal.AllocHGlobal(1024).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pSPIBus = pMemory->construct();
                }
                else
                {
                    _pSPIBus = null;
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
        unsafe public OmniDriver.SPIBus* getPointerToUnmanagedObject()
        {
            // Ownership stays with this wrapper; the pointer must not be used once Dispose has
            // freed it.
            return _pSPIBus;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSPIBus != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pSPIBus));
                // A repeated Dispose finds null here and frees nothing.
                _pSPIBus = null;
            }
        }
    }
}
