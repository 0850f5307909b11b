/*
 * Holds a native version object in 1036 bytes of unmanaged memory from AllocHGlobal. Each
 * constructor calls construct on the new block, and the pointer-taking constructor then calls copy
 * with the supplied native object. The only member beyond lifetime handling returns the raw
 * pointer, and Dispose frees the block and clears it.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETVersion : IDisposable
    {
        /// <summary>
        /// Owned native pointer; every member reads it, and Dispose sets it to null.
        /// </summary>
        unsafe private OmniDriver.Version* _pVersion;

        unsafe public NETVersion(Version* pUnmanagedVersion)
        {
            Version* pMemory = (Version*)Marshal.AllocHGlobal(1036).ToPointer();
            bool constructed = false;
            // If construct throws, constructed stays false and the finally block frees the block
            // before the exception propagates.
            try
            {
                if (pMemory != null)
                {
                    _pVersion = pMemory->construct();
                }
                else
                {
                    _pVersion = null;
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
            // Reached only after a successful construct, so copy is not called on a freed block.
            _pVersion->copy(pUnmanagedVersion);
        }

        unsafe public NETVersion()
        {
            Version* pMemory = (Version*)Marshal.AllocHGlobal(1036).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pVersion = pMemory->construct();
                }
                else
                {
                    _pVersion = null;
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
        unsafe public OmniDriver.Version* getPointerToUnmanagedObject()
        {
            // The caller gets the pointer but not ownership; it returns null after Dispose.
            return _pVersion;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pVersion != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pVersion));
                // A second Dispose sees null and frees nothing.
                _pVersion = null;
            }
        }
    }
}
