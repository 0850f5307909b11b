/*
 * Holds a native I2C bus object and has no operations of its own beyond handing out the raw
 * pointer for use in other native calls. Construction allocates and builds the native object,
 * optionally passing a caller's bus to native assign, and Dispose deletes it.
 */
using System;

namespace OmniDriver
{
    public partial class CCoI2CBus : System.IDisposable
    {
        /// <summary>
        /// Null once Dispose has run, or if allocation returned null.
        /// </summary>
        private unsafe I2CBus *_pI2CBus;

        public unsafe CCoI2CBus(I2CBus *pUnmanagedI2CBus)
        {
            I2CBus *pMemory = (I2CBus *)NativeMethods.operator_new(1028u);
            bool constructed = false;
            try
            {
                _pI2CBus = pMemory != null ? NativeMethods.I2CBus_I2CBus(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the block when the native constructor threw.
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            NativeMethods.I2CBus_assign(_pI2CBus, pUnmanagedI2CBus);
        }

        public unsafe CCoI2CBus()
        {
            I2CBus *pMemory = (I2CBus *)NativeMethods.operator_new(1028u);
            bool constructed = false;
            try
            {
                _pI2CBus = pMemory != null ? NativeMethods.I2CBus_I2CBus(pMemory) : null;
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

        /// <summary>
        /// The returned pointer stays owned by this wrapper and is invalid after Dispose.
        /// </summary>
        public unsafe I2CBus* getPointerToUnmanagedObject()
        {
            return _pI2CBus;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pI2CBus != null)
            {
                NativeMethods.operator_delete(_pI2CBus);
                _pI2CBus = null;
            }
        }
    }
}
