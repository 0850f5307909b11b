/*
 * Exposes a native single-strobe object, kept in 1052 bytes of unmanaged memory from AllocHGlobal,
 * through paired get and set calls. Each constructor runs construct on the new block, and the
 * pointer-taking constructor also calls copy with the supplied native object. The high and low
 * values, the minimum, maximum and increment limits, and the counts-to-micros conversion are all
 * forwarded to the native object unchanged. Dispose frees the block and nulls the pointer, so
 * every accessor must be called before Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETSingleStrobe : IDisposable
    {
        /// <summary>
        /// The single owned native pointer that every accessor dereferences; it is null after
        /// Dispose.
        /// </summary>
        unsafe private OmniDriver.SingleStrobe* _pSingleStrobe;

        unsafe public NETSingleStrobe(SingleStrobe* pUnmanagedSingleStrobe)
        {
            SingleStrobe* pMemory = (SingleStrobe*)Marshal.AllocHGlobal(1052).ToPointer();
            bool constructed = false;
            // If construct throws, constructed is still false and the finally block releases the
            // allocation before the exception leaves.
            try
            {
                if (pMemory != null)
                {
                    _pSingleStrobe = pMemory->construct();
                }
                else
                {
                    _pSingleStrobe = null;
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
            // Reached only after a successful construct, so copy always runs on a live object.
            _pSingleStrobe->copy(pUnmanagedSingleStrobe);
        }

        unsafe public NETSingleStrobe()
        {
            SingleStrobe* pMemory = (SingleStrobe*)Marshal.AllocHGlobal(1052).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pSingleStrobe = pMemory->construct();
                }
                else
                {
                    _pSingleStrobe = null;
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
        unsafe public OmniDriver.SingleStrobe* getPointerToUnmanagedObject()
        {
            // Raw pointer for native callers; the wrapper keeps ownership and returns null after
            // Dispose.
            return _pSingleStrobe;
        }

        unsafe public int getSingleStrobeHigh()
        {
            return _pSingleStrobe->getSingleStrobeHigh();
        }

        unsafe public void setSingleStrobeHigh(int param0)
        {
            // The value goes to the native setter unchanged; nothing here checks it against
            // getSingleStrobeMinimum, getSingleStrobeMaximum or getSingleStrobeIncrement.
            _pSingleStrobe->setSingleStrobeHigh(param0);
        }

        unsafe public int getSingleStrobeLow()
        {
            return _pSingleStrobe->getSingleStrobeLow();
        }

        unsafe public void setSingleStrobeLow(int param0)
        {
            // Like the high setter, this passes the value on with no range or step check on the
            // managed side.
            _pSingleStrobe->setSingleStrobeLow(param0);
        }

        unsafe public int getSingleStrobeMinimum()
        {
            return _pSingleStrobe->getSingleStrobeMinimum();
        }

        unsafe public int getSingleStrobeMaximum()
        {
            return _pSingleStrobe->getSingleStrobeMaximum();
        }

        unsafe public int getSingleStrobeIncrement()
        {
            return _pSingleStrobe->getSingleStrobeIncrement();
        }

        unsafe public double getSingleStrobeCountsToMicros(int param0)
        {
            // The int count goes in and the native double result comes back unchanged; no
            // conversion happens in managed code.
            return _pSingleStrobe->getSingleStrobeCountsToMicros(param0);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSingleStrobe != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pSingleStrobe));
                // Clearing the pointer lets a second Dispose pass the null check and do nothing.
                _pSingleStrobe = null;
            }
        }
    }
}
