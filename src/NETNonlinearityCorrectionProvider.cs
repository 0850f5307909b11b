using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETNonlinearityCorrectionProvider : IDisposable
    {
        unsafe private OmniDriver.NonlinearityCorrectionProvider* _pNonlinearityCorrectionProvider;

        unsafe public NETNonlinearityCorrectionProvider(NonlinearityCorrectionProvider* pUnmanagedNonlinearityCorrectionProvider)
        {
            NonlinearityCorrectionProvider* ___pNonlinearityCorrectionProvider = (NonlinearityCorrectionProvider*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            try
            {
                if (___pNonlinearityCorrectionProvider != null)
                {
                    _pNonlinearityCorrectionProvider = ___pNonlinearityCorrectionProvider->construct();
                }
                else
                {
                    _pNonlinearityCorrectionProvider = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(___pNonlinearityCorrectionProvider));
                }
            }
            _pNonlinearityCorrectionProvider->copy(pUnmanagedNonlinearityCorrectionProvider);
        }

        unsafe public NETNonlinearityCorrectionProvider()
        {
            NonlinearityCorrectionProvider* ___pNonlinearityCorrectionProvider = (NonlinearityCorrectionProvider*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            try
            {
                if (___pNonlinearityCorrectionProvider != null)
                {
                    _pNonlinearityCorrectionProvider = ___pNonlinearityCorrectionProvider->construct();
                }
                else
                {
                    _pNonlinearityCorrectionProvider = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(___pNonlinearityCorrectionProvider));
                }
            }
        }

        // GetPointerToUnmanagedObject
        unsafe public OmniDriver.NonlinearityCorrectionProvider* getPointerToUnmanagedObject()
        {
            return _pNonlinearityCorrectionProvider;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pNonlinearityCorrectionProvider != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pNonlinearityCorrectionProvider));
                _pNonlinearityCorrectionProvider = null;
            }
        }
    }
}
