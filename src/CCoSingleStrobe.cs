/*
 * Exposes a native SingleStrobe object through a disposable wrapper that owns its own native
 * instance: its high and low settings, their minimum, maximum and increment limits, and a
 * counts-to-microseconds conversion. Each accessor passes the held pointer and any argument
 * straight to the matching Module1 function. This class performs no range checks of its own.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoSingleStrobe : System.IDisposable
    {
        /// <summary>
        /// Owned native instance; null after Dispose or when allocation returned null.
        /// </summary>
        unsafe private SingleStrobe* _pSingleStrobe;
        /// <summary>
        /// Copies the caller's object into a newly made one, leaving the caller's pointer under the
        /// caller's ownership.
        /// </summary>
        unsafe public CCoSingleStrobe(SingleStrobe* pUnmanagedSingleStrobe)
        {
            SingleStrobe* pMemory = (SingleStrobe*)Module1.@new(1052u);
            if (pMemory != null)
            {
                _pSingleStrobe = Module1.SingleStrobe(pMemory);
            }
            else
            {
                _pSingleStrobe = null;
            }

            Module1.SingleStrobe_copy(_pSingleStrobe, pUnmanagedSingleStrobe);
        }

        public unsafe CCoSingleStrobe()
        {
            SingleStrobe* pMemory = (SingleStrobe*)Module1.@new(1052u);
            if (pMemory != null)
            {
                _pSingleStrobe = Module1.SingleStrobe(pMemory);
            }
            else
            {
                _pSingleStrobe = null;
            }
        }
        unsafe public SingleStrobe* getPointerToUnmanagedObject()
        {
            return this._pSingleStrobe;
        }
        unsafe public int getSingleStrobeHigh()
        {
            return Module1.getSingleStrobeHigh(this._pSingleStrobe);
        }
        unsafe public void setSingleStrobeHigh(int param0)
        {
            Module1.setSingleStrobeHigh(this._pSingleStrobe, param0);
        }
        unsafe public int getSingleStrobeLow()
        {
            return Module1.getSingleStrobeLow(this._pSingleStrobe);
        }
        unsafe public void setSingleStrobeLow(int param0)
        {
            Module1.setSingleStrobeLow(this._pSingleStrobe, param0);
        }
        /// <summary>
        /// The limits are read from Module1 on every call; nothing is cached here.
        /// </summary>
        unsafe public int getSingleStrobeMinimum()
        {
            return Module1.getSingleStrobeMinimum(this._pSingleStrobe);
        }
        unsafe public int getSingleStrobeMaximum()
        {
            return Module1.getSingleStrobeMaximum(this._pSingleStrobe);
        }
        unsafe public int getSingleStrobeIncrement()
        {
            return Module1.getSingleStrobeIncrement(this._pSingleStrobe);
        }
        /// <summary>
        /// Takes a count value and returns Module1's conversion as a double; the formula lives
        /// entirely in Module1.
        /// </summary>
        unsafe public double getSingleStrobeCountsToMicros(int param0)
        {
            return Module1.getSingleStrobeCountsToMicros(this._pSingleStrobe, param0);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes once and nulls the field, so a repeated Dispose does nothing.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSingleStrobe != null)
            {
                Module1.delete(_pSingleStrobe);
                _pSingleStrobe = null;
            }
        }


    }
}
