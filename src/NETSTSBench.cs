/*
 * Wraps a native bench object held in 1076 bytes of unmanaged memory from AllocHGlobal. Both
 * constructors build the object with construct, and the pointer-taking constructor then calls copy
 * with the supplied native object. isDefined forwards to the native object, and Dispose frees the
 * block and clears the pointer, so calls must come before Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETSTSBench : IDisposable
    {
        /// <summary>
        /// Pointer to the owned native object, shared by all members and nulled by Dispose.
        /// </summary>
        unsafe private OmniDriver.STSBench* _pSTSBench;

        unsafe public NETSTSBench(STSBench* pUnmanagedSTSBench)
        {
            STSBench* pMemory = (STSBench*)Marshal.AllocHGlobal(1076).ToPointer();
            bool constructed = false;
            // The constructed flag lets the finally block free the allocation only when construct
            // threw, so a failed construction leaves nothing behind.
            try
            {
                if (pMemory != null)
                {
                    _pSTSBench = pMemory->construct();
                }
                else
                {
                    _pSTSBench = null;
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
            // Runs only after the try has completed, so copy acts on a fully constructed object.
            _pSTSBench->copy(pUnmanagedSTSBench);
        }

        unsafe public NETSTSBench()
        {
            STSBench* pMemory = (STSBench*)Marshal.AllocHGlobal(1076).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pSTSBench = pMemory->construct();
                }
                else
                {
                    _pSTSBench = null;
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
        unsafe public OmniDriver.STSBench* getPointerToUnmanagedObject()
        {
            // The pointer is still owned here; after Dispose this returns null.
            return _pSTSBench;
        }

        unsafe public short isDefined()
        {
            // The native short result is passed back unchanged rather than converted to bool.
            return _pSTSBench->isDefined();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSTSBench != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pSTSBench));
                // Nulling the field turns a second Dispose into a no-op.
                _pSTSBench = null;
            }
        }
    }
}
