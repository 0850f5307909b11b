/*
 * Wraps a native continuous-strobe object that exposes a delay setting, its minimum, maximum and
 * increment, and a conversion from counts to microseconds. Both constructors build a fresh native
 * object in a block they allocate, and the pointer form then passes the caller's object to native
 * assign. All methods forward the held pointer and their arguments unchanged, with no range check
 * on the managed side. Dispose frees the block.
 */
using System;

namespace OmniDriver
{
    public partial class CCoContinuousStrobe : System.IDisposable
    {
        /// <summary>
        /// Native object this wrapper owns and frees in Dispose; any method called after Dispose
        /// passes null to native code.
        /// </summary>
        private unsafe ContinuousStrobe *_pContinuousStrobe;

        public unsafe CCoContinuousStrobe(ContinuousStrobe *pUnmanagedContinuousStrobe)
        {
            ContinuousStrobe *pMemory = (ContinuousStrobe *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                _pContinuousStrobe = pMemory != null ? NativeMethods.ContinuousStrobe_ContinuousStrobe(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Runs after the try/finally, so it only sees a fully constructed target; this class
            // never frees the caller's pointer.
            NativeMethods.ContinuousStrobe_assign(_pContinuousStrobe, pUnmanagedContinuousStrobe);
        }

        public unsafe CCoContinuousStrobe()
        {
            ContinuousStrobe *pMemory = (ContinuousStrobe *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                _pContinuousStrobe = pMemory != null ? NativeMethods.ContinuousStrobe_ContinuousStrobe(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
        }

        public unsafe ContinuousStrobe* getPointerToUnmanagedObject()
        {
            return _pContinuousStrobe;
        }

        /// <summary>
        /// Nothing on the managed side checks this value against the minimum and maximum getters;
        /// it goes to native code as given.
        /// </summary>
        public unsafe void setContinuousStrobeDelay(int param0)
        {
            NativeMethods.ContinuousStrobe_setContinuousStrobeDelay(_pContinuousStrobe, param0);
        }

        public unsafe int getContinuousStrobeDelayMinimum()
        {
            return NativeMethods.ContinuousStrobe_getContinuousStrobeDelayMinimum(_pContinuousStrobe);
        }

        public unsafe int getContinuousStrobeDelayMaximum()
        {
            return NativeMethods.ContinuousStrobe_getContinuousStrobeDelayMaximum(_pContinuousStrobe);
        }

        public unsafe int getContinuousStrobeDelayIncrement(int param0)
        {
            return NativeMethods.ContinuousStrobe_getContinuousStrobeDelayIncrement(_pContinuousStrobe, param0);
        }

        public unsafe double continuousStrobeCountsToMicros(int param0)
        {
            return NativeMethods.ContinuousStrobe_continuousStrobeCountsToMicros(_pContinuousStrobe, param0);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pContinuousStrobe != null)
            {
                NativeMethods.operator_delete(_pContinuousStrobe);
                _pContinuousStrobe = null;
            }
        }
    }
}
