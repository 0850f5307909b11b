/*
 * Owns one natively allocated AnalogIn object and exposes its voltage reading: a constructor
 * allocates and constructs it on NativeHeap, optionally passing an existing AnalogIn to assign,
 * getVoltageIn forwards to it, and Dispose releases it.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class NETAnalogIn : IDisposable
    {
        private unsafe AnalogIn *_pAnalogIn;

        /// <summary>
        /// Only the block allocated here is stored and later released; pUnmanagedAnalogIn is handed
        /// to assign and never kept.
        /// </summary>
        public unsafe NETAnalogIn(AnalogIn *pUnmanagedAnalogIn)
        {
            AnalogIn *pMemory = (AnalogIn *)NativeHeap.allocate(1024u);
            bool constructed = false;
            AnalogIn *pAnalogIn;
            try
            {
                // If construct throws, constructed stays false and the finally block releases
                // pMemory before the exception propagates.
                pAnalogIn = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pAnalogIn = pAnalogIn;
            _pAnalogIn->assign(pUnmanagedAnalogIn);
        }

        public unsafe NETAnalogIn()
        {
            AnalogIn *pMemory = (AnalogIn *)NativeHeap.allocate(1024u);
            bool constructed = false;
            AnalogIn *pAnalogIn;
            try
            {
                pAnalogIn = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pAnalogIn = pAnalogIn;
        }

        public unsafe AnalogIn* getPointerToUnmanagedObject()
        {
            return _pAnalogIn;
        }

        /// <summary>
        /// Reads through the pointer without a null check, so it must not be called after Dispose.
        /// </summary>
        public unsafe double getVoltageIn()
        {
            return _pAnalogIn->getVoltageIn();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null test, together with the nulling below, makes repeat Dispose calls do
            // nothing.
            if (_pAnalogIn != null)
            {
                NativeHeap.release(_pAnalogIn);
                _pAnalogIn = null;
            }
        }
    }
}
