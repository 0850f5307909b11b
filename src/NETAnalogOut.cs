/*
 * Owns one natively allocated AnalogOut object and relays DAC settings and queries to it. A
 * constructor allocates and constructs the object on NativeHeap, and the pointer overload also
 * passes an existing AnalogOut to assign. Each query or setter dereferences _pAnalogOut and
 * forwards unchanged, and Dispose releases the block once.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class NETAnalogOut : IDisposable
    {
        /// <summary>
        /// Owned native object, set by a constructor and released and nulled by Dispose(bool).
        /// </summary>
        private unsafe AnalogOut *_pAnalogOut;

        public unsafe NETAnalogOut(AnalogOut *pUnmanagedAnalogOut)
        {
            AnalogOut *pMemory = (AnalogOut *)NativeHeap.allocate(1048u);
            bool constructed = false;
            AnalogOut *pAnalogOut;
            try
            {
                // A null allocation skips construct and leaves the pointer null; a throwing
                // construct leaves constructed false, so the finally block releases pMemory.
                pAnalogOut = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pAnalogOut = pAnalogOut;
            _pAnalogOut->assign(pUnmanagedAnalogOut);
        }

        public unsafe NETAnalogOut()
        {
            AnalogOut *pMemory = (AnalogOut *)NativeHeap.allocate(1048u);
            bool constructed = false;
            AnalogOut *pAnalogOut;
            try
            {
                pAnalogOut = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pAnalogOut = pAnalogOut;
        }

        public unsafe AnalogOut* getPointerToUnmanagedObject()
        {
            return _pAnalogOut;
        }

        /// <summary>
        /// param0 and param1 go to the native call in the same order, with no check here against
        /// getDACMinimum or getDACMaximum.
        /// </summary>
        public unsafe void setDACCounts(Int32 param0, Int32 param1)
        {
            _pAnalogOut->setDACCounts(param0, param1);
        }

        public unsafe Int32 getDACMinimum()
        {
            return (_pAnalogOut->getDACMinimum() );
        }

        public unsafe Int32 getDACMaximum()
        {
            return (_pAnalogOut->getDACMaximum() );
        }

        public unsafe Int32 getDACIncrement()
        {
            return (_pAnalogOut->getDACIncrement() );
        }

        /// <summary>
        /// The counts-to-volts conversion is done entirely by the native object; nothing is
        /// computed on the managed side.
        /// </summary>
        public unsafe double analogOutCountsToVolts(Int32 param0)
        {
            return (_pAnalogOut->analogOutCountsToVolts(param0) );
        }

        public unsafe Int16 isDACPresent()
        {
            return (_pAnalogOut->isDACPresent() );
        }

        public unsafe Int32 getDACPins()
        {
            return (_pAnalogOut->getDACPins() );
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pAnalogOut != null)
            {
                NativeHeap.release(_pAnalogOut);
                _pAnalogOut = null;
            }
        }
    }
}
