using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETSPIBus : IDisposable
    {
        unsafe private OmniDriver.SPIBus* _pSPIBus;

        unsafe public NETSPIBus(SPIBus* pUnmanagedSPIBus)
        {
            SPIBus* ___pSPIBus = (SPIBus*)Marshal.AllocHGlobal(1024).ToPointer();
            bool constructed = false;
            try
            {
                if (___pSPIBus != null)
                {
                    _pSPIBus = ___pSPIBus->construct();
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
                    Marshal.FreeHGlobal(new IntPtr(___pSPIBus));
                }
            }
            _pSPIBus->copy(pUnmanagedSPIBus);
        }

        unsafe public NETSPIBus()
        {
            SPIBus* ___pSPIBus = (SPIBus*)Marshal.AllocHGlobal(1024).ToPointer();
            bool constructed = false;
            try
            {
                if (___pSPIBus != null)
                {
                    _pSPIBus = ___pSPIBus->construct();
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
                    Marshal.FreeHGlobal(new IntPtr(___pSPIBus));
                }
            }
        }

        // GetPointerToUnmanagedObject
        unsafe public OmniDriver.SPIBus* getPointerToUnmanagedObject()
        {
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
                _pSPIBus = null;
            }
        }
    }
}
