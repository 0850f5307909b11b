/*
 * Keeps a native nonlinearity-correction object in a block of unmanaged memory from
 * Marshal.AllocHGlobal and exposes it to managed code. Both constructors allocate the block, call
 * construct on it and store the returned pointer in the single field. The constructor that takes a
 * pointer then also passes that native object to copy on the new one. getPointerToUnmanagedObject
 * hands the stored pointer out, and Dispose frees the block and clears the field, so that pointer
 * stays valid only until Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETNonlinearityCorrectionProvider : IDisposable
    {
        /// <summary>
        /// The only state of the wrapper: set by either constructor, read by every member, and set
        /// to null by Dispose.
        /// </summary>
        unsafe private OmniDriver.NonlinearityCorrectionProvider* _pNonlinearityCorrectionProvider;

        unsafe public NETNonlinearityCorrectionProvider(NonlinearityCorrectionProvider* pUnmanagedNonlinearityCorrectionProvider)
        {
            // Both constructors ask for the same 1044 bytes, and construct then runs on that
            // block.
            NonlinearityCorrectionProvider* pMemory = (NonlinearityCorrectionProvider*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            // If construct throws, constructed stays false, so the finally block frees the
            // allocation before the exception leaves the constructor and no memory is lost.
            try
            {
                if (pMemory != null)
                {
                    _pNonlinearityCorrectionProvider = pMemory->construct();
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
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
            // Reached only after the try completed, so copy always runs on an object that
            // construct returned and never on a block the finally has freed.
            _pNonlinearityCorrectionProvider->copy(pUnmanagedNonlinearityCorrectionProvider);
        }

        unsafe public NETNonlinearityCorrectionProvider()
        {
            NonlinearityCorrectionProvider* pMemory = (NonlinearityCorrectionProvider*)Marshal.AllocHGlobal(1044).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pNonlinearityCorrectionProvider = pMemory->construct();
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
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
        }

        // GetPointerToUnmanagedObject
        unsafe public OmniDriver.NonlinearityCorrectionProvider* getPointerToUnmanagedObject()
        {
            // The caller gets the raw pointer but not ownership; after Dispose this returns null.
            return _pNonlinearityCorrectionProvider;
        }

        public void Dispose()
        {
            Dispose(true);
            // The native block is already released at this point, so no finalizer needs to run for
            // this object.
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pNonlinearityCorrectionProvider != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pNonlinearityCorrectionProvider));
                // Clearing the field makes a second Dispose call skip the free.
                _pNonlinearityCorrectionProvider = null;
            }
        }
    }
}
