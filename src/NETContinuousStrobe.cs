/*
 * Owns one natively allocated ContinuousStrobe object and forwards strobe-delay settings and
 * queries to it. A constructor builds the object on NativeHeap under the same try/finally guard as
 * the other wrappers, and the pointer overload also passes an existing object to assign. Dispose
 * releases the block.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class NETContinuousStrobe : IDisposable
    {
        /// <summary>
        /// Owned native object, null after Dispose, when the forwarding methods must not be called.
        /// </summary>
        private unsafe ContinuousStrobe *_pContinuousStrobe;

        public unsafe NETContinuousStrobe(ContinuousStrobe *pUnmanagedContinuousStrobe)
        {
            ContinuousStrobe *pMemory = (ContinuousStrobe *)NativeHeap.allocate(1040u);
            bool constructed = false;
            ContinuousStrobe *pContinuousStrobe;
            try
            {
                pContinuousStrobe = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pContinuousStrobe = pContinuousStrobe;
            // The argument pointer is handed to assign only; the field keeps the block allocated
            // above, which is the one Dispose releases.
            _pContinuousStrobe->assign(pUnmanagedContinuousStrobe);
        }

        public unsafe NETContinuousStrobe()
        {
            ContinuousStrobe *pMemory = (ContinuousStrobe *)NativeHeap.allocate(1040u);
            bool constructed = false;
            ContinuousStrobe *pContinuousStrobe;
            try
            {
                pContinuousStrobe = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pContinuousStrobe = pContinuousStrobe;
        }

        public unsafe ContinuousStrobe* getPointerToUnmanagedObject()
        {
            return _pContinuousStrobe;
        }

        /// <summary>
        /// param0 is forwarded without a check against the minimum and maximum delay getters below.
        /// </summary>
        public unsafe void setContinuousStrobeDelay(Int32 param0)
        {
            _pContinuousStrobe->setContinuousStrobeDelay(param0);
        }

        public unsafe Int32 getContinuousStrobeDelayMinimum()
        {
            return (_pContinuousStrobe->getContinuousStrobeDelayMinimum() );
        }

        public unsafe Int32 getContinuousStrobeDelayMaximum()
        {
            return (_pContinuousStrobe->getContinuousStrobeDelayMaximum() );
        }

        /// <summary>
        /// Unlike the minimum and maximum getters, this one takes an argument, passed along as
        /// param0 unchanged.
        /// </summary>
        public unsafe Int32 getContinuousStrobeDelayIncrement(Int32 param0)
        {
            return (_pContinuousStrobe->getContinuousStrobeDelayIncrement(param0) );
        }

        /// <summary>
        /// The counts-to-microseconds conversion happens in the native object; this method only
        /// relays param0 and the result.
        /// </summary>
        public unsafe double continuousStrobeCountsToMicros(Int32 param0)
        {
            return (_pContinuousStrobe->continuousStrobeCountsToMicros(param0) );
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null test and the nulling below make repeat Dispose calls harmless.
            if (_pContinuousStrobe != null)
            {
                NativeHeap.release(_pContinuousStrobe);
                _pContinuousStrobe = null;
            }
        }
    }
}
