/*
 * Wraps a native external-trigger-delay object with a delay setter, its minimum, maximum and
 * increment, and a conversion from counts to microseconds. Unlike the continuous-strobe wrapper,
 * this increment getter takes no argument. Each method forwards the owned pointer and its
 * arguments unchanged to the matching native function. Construction and Dispose follow the same
 * steps as the other wrappers: allocate, construct, optionally assign, then delete.
 */
using System;

namespace OmniDriver
{
    public partial class CCoExternalTriggerDelay : System.IDisposable
    {
        /// <summary>
        /// Owned native object; it is null after Dispose, and every forwarding method would then
        /// pass that null on.
        /// </summary>
        private unsafe ExternalTriggerDelay *_pExternalTriggerDelay;

        public unsafe CCoExternalTriggerDelay(ExternalTriggerDelay *pUnmanagedExternalTriggerDelay)
        {
            ExternalTriggerDelay *pMemory = (ExternalTriggerDelay *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                // When allocation returns null, the native constructor is skipped and the field is
                // set to null.
                _pExternalTriggerDelay = pMemory != null ? NativeMethods.ExternalTriggerDelay_ExternalTriggerDelay(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Runs only once construction has succeeded, since an exception above leaves the
            // constructor before this line.
            NativeMethods.ExternalTriggerDelay_assign(_pExternalTriggerDelay, pUnmanagedExternalTriggerDelay);
        }

        public unsafe CCoExternalTriggerDelay()
        {
            ExternalTriggerDelay *pMemory = (ExternalTriggerDelay *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                _pExternalTriggerDelay = pMemory != null ? NativeMethods.ExternalTriggerDelay_ExternalTriggerDelay(pMemory) : null;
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

        public unsafe ExternalTriggerDelay* getPointerToUnmanagedObject()
        {
            return _pExternalTriggerDelay;
        }

        /// <summary>
        /// Delay counts are not checked here against the minimum and maximum getters.
        /// </summary>
        public unsafe void setExternalTriggerDelay(int param0)
        {
            NativeMethods.ExternalTriggerDelay_setExternalTriggerDelay(_pExternalTriggerDelay, param0);
        }

        /// <summary>
        /// Converts whatever count is passed in; on the managed side it does not read back the
        /// value given to setExternalTriggerDelay.
        /// </summary>
        public unsafe double triggerDelayCountsToMicroseconds(int param0)
        {
            return NativeMethods.ExternalTriggerDelay_triggerDelayCountsToMicroseconds(_pExternalTriggerDelay, param0);
        }

        public unsafe int getExternalTriggerDelayMinimum()
        {
            return NativeMethods.ExternalTriggerDelay_getExternalTriggerDelayMinimum(_pExternalTriggerDelay);
        }

        public unsafe int getExternalTriggerDelayMaximum()
        {
            return NativeMethods.ExternalTriggerDelay_getExternalTriggerDelayMaximum(_pExternalTriggerDelay);
        }

        public unsafe int getExternalTriggerDelayIncrement()
        {
            return NativeMethods.ExternalTriggerDelay_getExternalTriggerDelayIncrement(_pExternalTriggerDelay);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pExternalTriggerDelay != null)
            {
                NativeMethods.operator_delete(_pExternalTriggerDelay);
                _pExternalTriggerDelay = null;
            }
        }
    }
}
