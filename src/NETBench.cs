/*
 * Owns one natively allocated Bench object, built on NativeHeap and optionally given an existing
 * Bench through assign, and forwards the isDefined query to it until Dispose releases the block.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class NETBench : IDisposable
    {
        private unsafe Bench *_pBench;

        public unsafe NETBench(Bench *pUnmanagedBench)
        {
            Bench *pMemory = (Bench *)NativeHeap.allocate(1052u);
            bool constructed = false;
            Bench *pBench;
            try
            {
                // A throwing construct leaves constructed false, so the finally block releases
                // pMemory before the exception propagates.
                pBench = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pBench = pBench;
            // Only the newly built block is stored; pUnmanagedBench is handed to assign and not
            // kept.
            _pBench->assign(pUnmanagedBench);
        }

        public unsafe NETBench()
        {
            Bench *pMemory = (Bench *)NativeHeap.allocate(1052u);
            bool constructed = false;
            Bench *pBench;
            try
            {
                pBench = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pBench = pBench;
        }

        public unsafe Bench* getPointerToUnmanagedObject()
        {
            return _pBench;
        }

        public unsafe Int16 isDefined()
        {
            return (_pBench->isDefined() );
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null test and the nulling below make repeat Dispose calls harmless.
            if (_pBench != null)
            {
                NativeHeap.release(_pBench);
                _pBench = null;
            }
        }
    }
}
