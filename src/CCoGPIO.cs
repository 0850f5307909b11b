/*
 * Wraps a native GPIO object, giving per-bit, bitmask and whole-set control of pin value,
 * direction and mux setting, plus pin and bit counts. Each of the three settings has three
 * setters: one takes a CCoBitSet wrapper and passes on its native pointer, one takes a short
 * bitmask, and one takes a bit index and a short value. All calls forward to native code with the
 * owned pointer.
 */
using System;

namespace OmniDriver
{
    public partial class CCoGPIO : System.IDisposable
    {
        /// <summary>
        /// Owned native object; Dispose frees it and sets it to null.
        /// </summary>
        private unsafe GPIO *_pGPIO;

        public unsafe CCoGPIO(GPIO *pUnmanagedGPIO)
        {
            GPIO *pMemory = (GPIO *)NativeMethods.operator_new(1080u);
            bool constructed = false;
            try
            {
                _pGPIO = pMemory != null ? NativeMethods.GPIO_GPIO(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Passes the caller's GPIO to native assign after construction; this wrapper never
            // frees that object.
            NativeMethods.GPIO_assign(_pGPIO, pUnmanagedGPIO);
        }

        public unsafe CCoGPIO()
        {
            GPIO *pMemory = (GPIO *)NativeMethods.operator_new(1080u);
            bool constructed = false;
            try
            {
                _pGPIO = pMemory != null ? NativeMethods.GPIO_GPIO(pMemory) : null;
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

        public unsafe GPIO* getPointerToUnmanagedObject()
        {
            return _pGPIO;
        }

        public unsafe int getValueBit(int param0)
        {
            return NativeMethods.GPIO_getValueBit(_pGPIO, param0);
        }

        /// <summary>
        /// A null CCoBitSet throws NullReferenceException here, before native code is called.
        /// </summary>
        public unsafe void setValueAllBits(CCoBitSet param0)
        {
            NativeMethods.GPIO_setValueAllBits(_pGPIO, param0.getPointerToUnmanagedObject());
        }

        /// <summary>
        /// The mask is a 16-bit short and is passed as is.
        /// </summary>
        public unsafe void setValueBitmask(short param0)
        {
            NativeMethods.GPIO_setValueBitmask(_pGPIO, param0);
        }

        /// <summary>
        /// The bit index and value go to native code unchecked; nothing here compares the index
        /// with getNumberOfPins or getTotalGPIOBits.
        /// </summary>
        public unsafe void setValueBit(int param0, short param1)
        {
            NativeMethods.GPIO_setValueBit(_pGPIO, param0, param1);
        }

        public unsafe void setDirectionAllBits(CCoBitSet param0)
        {
            NativeMethods.GPIO_setDirectionAllBits(_pGPIO, param0.getPointerToUnmanagedObject());
        }

        public unsafe void setDirectionBitmask(short param0)
        {
            NativeMethods.GPIO_setDirectionBitmask(_pGPIO, param0);
        }

        public unsafe void setDirectionBit(int param0, short param1)
        {
            NativeMethods.GPIO_setDirectionBit(_pGPIO, param0, param1);
        }

        /// <summary>
        /// This and getTotalGPIOBits each query native code separately; the wrapper caches neither.
        /// </summary>
        public unsafe int getNumberOfPins()
        {
            return NativeMethods.GPIO_getNumberOfPins(_pGPIO);
        }

        public unsafe void setMuxAllBits(CCoBitSet param0)
        {
            NativeMethods.GPIO_setMuxAllBits(_pGPIO, param0.getPointerToUnmanagedObject());
        }

        public unsafe void setMuxBitmask(short param0)
        {
            NativeMethods.GPIO_setMuxBitmask(_pGPIO, param0);
        }

        public unsafe void setMuxBit(int param0, short param1)
        {
            NativeMethods.GPIO_setMuxBit(_pGPIO, param0, param1);
        }

        public unsafe int getTotalGPIOBits()
        {
            return NativeMethods.GPIO_getTotalGPIOBits(_pGPIO);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pGPIO != null)
            {
                // Only the wrapper's own block is released.
                NativeMethods.operator_delete(_pGPIO);
                _pGPIO = null;
            }
        }
    }
}
