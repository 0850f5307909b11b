/*
 * Wraps an unmanaged GPIO object for .NET. Pin value, direction and mux settings each come in
 * three forms: a whole NETBitSet, a short bitmask, or one bit index with a short value. Every
 * method forwards straight to the native object held in the single pointer field. Methods taking a
 * NETBitSet pass that wrapper's own native pointer, so the bit set must not be disposed before the
 * call returns.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETGPIO : IDisposable
    {

        unsafe private GPIO* _pGPIO;

        unsafe private static GPIO* allocateUnmanagedObject()
        {
            GPIO* memory = (GPIO*)Native.@new(1080u);
            try
            {
                return memory != null ? memory->GPIO_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETGPIO(GPIO* pUnmanagedGPIO)
        {
            _pGPIO = allocateUnmanagedObject();
            _pGPIO->GPIO_copy_Constructor(pUnmanagedGPIO);
        }

        unsafe public NETGPIO()
        {
            _pGPIO = allocateUnmanagedObject();
        }

        unsafe public GPIO* getPointerToUnmanagedObject()
        {
            return _pGPIO;
        }


        unsafe public int getValueBit(int param0) { return _pGPIO->getValueBit(param0); }
        /// <summary>
        /// param0 is dereferenced without a null check, so a null NETBitSet throws
        /// NullReferenceException before the native call is made.
        /// </summary>
        unsafe public void setValueAllBits(NETBitSet param0) { _pGPIO->setValueAllBits(param0.getPointerToUnmanagedObject());}
        unsafe public void setValueBitmask(short param0) { _pGPIO->setValueBitmask(param0); }
        unsafe public void setValueBit(int param0, short param1) { _pGPIO->setValueBit(param0, param1); }
        unsafe public void setDirectionAllBits(NETBitSet param0) { _pGPIO->setDirectionAllBits(param0.getPointerToUnmanagedObject());}
        unsafe public void setDirectionBitmask(short param0) { _pGPIO->setDirectionBitmask(param0); }
        unsafe public void setDirectionBit(int param0, short param1) { _pGPIO->setDirectionBit(param0, param1); }
        unsafe public int getNumberOfPins() { return _pGPIO->getNumberOfPins(); }
        unsafe public void setMuxAllBits(NETBitSet param0) { _pGPIO->setMuxAllBits(param0.getPointerToUnmanagedObject()); }
        unsafe public void setMuxBitmask(short param0) { _pGPIO->setMuxBitmask(param0); }
        unsafe public void setMuxBit(int param0, short param1) { _pGPIO->setMuxBit(param0, param1); }
        unsafe public int getTotalGPIOBits() { return _pGPIO->getTotalGPIOBits(); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The native GPIO is deleted only once. Afterwards the field is null and further Dispose
        /// calls do nothing.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pGPIO != null)
            {
                Native.delete(_pGPIO);
                _pGPIO = null;
            }
        }

    }
}
