/*
 * Wraps a native current-output object for setting DAC counts, reading the DAC minimum, maximum
 * and increment, and converting counts to milliamps. Construction allocates and builds a private
 * native object, optionally passing a caller's native object to native assign, and Dispose deletes
 * it.
 */
using System;

namespace OmniDriver
{
    public partial class CCoCurrentOut : System.IDisposable
    {
        /// <summary>
        /// Owned native pointer shared by every method; null once disposed.
        /// </summary>
        private unsafe CurrentOut *_pCurrentOut;

        public unsafe CCoCurrentOut(CurrentOut *pUnmanagedCurrentOut)
        {
            CurrentOut *pMemory = (CurrentOut *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                _pCurrentOut = pMemory != null ? NativeMethods.CurrentOut_CurrentOut(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block only when the native constructor threw before the flag was
                // set.
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            NativeMethods.CurrentOut_assign(_pCurrentOut, pUnmanagedCurrentOut);
        }

        /// <summary>
        /// Leaves the native object in its default-constructed state, with no assign step.
        /// </summary>
        public unsafe CCoCurrentOut()
        {
            CurrentOut *pMemory = (CurrentOut *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                _pCurrentOut = pMemory != null ? NativeMethods.CurrentOut_CurrentOut(pMemory) : null;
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

        public unsafe CurrentOut* getPointerToUnmanagedObject()
        {
            return _pCurrentOut;
        }

        /// <summary>
        /// Counts go to native code as given; nothing here clamps them to the range that the DAC
        /// getters report.
        /// </summary>
        public unsafe void setDACCounts(int param0)
        {
            NativeMethods.CurrentOut_setDACCounts(_pCurrentOut, param0);
        }

        public unsafe int getDACMinimum()
        {
            return NativeMethods.CurrentOut_getDACMinimum(_pCurrentOut);
        }

        public unsafe int getDACMaximum()
        {
            return NativeMethods.CurrentOut_getDACMaximum(_pCurrentOut);
        }

        public unsafe int getDACIncrement()
        {
            return NativeMethods.CurrentOut_getDACIncrement(_pCurrentOut);
        }

        public unsafe double analogOutCountsToMilliamps(int param0)
        {
            return NativeMethods.CurrentOut_analogOutCountsToMilliamps(_pCurrentOut, param0);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // The null check makes repeated Dispose calls do nothing.
            if (_pCurrentOut != null)
            {
                NativeMethods.operator_delete(_pCurrentOut);
                _pCurrentOut = null;
            }
        }
    }
}
