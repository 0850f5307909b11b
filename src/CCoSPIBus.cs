/*
 * Gives managed code an owned, disposable handle to a native SPIBus object, built fresh by either
 * constructor. The pointer constructor also fills it by copying the caller's instance.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoSPIBus : System.IDisposable
    {
        unsafe private SPIBus* _pSPIBus;
        unsafe public CCoSPIBus(SPIBus* pUnmanagedSPIBus)
        {
            // Passes 1024u to Module1.@new; a null result leaves _pSPIBus null instead of
            // constructing.
            SPIBus* pMemory = (SPIBus*)Module1.@new(1024u);
            if (pMemory != null)
            {
                _pSPIBus = Module1.SPIBus(pMemory);
            }
            else
            {
                _pSPIBus = null;
            }

            Module1.SPIBus_copy(_pSPIBus, pUnmanagedSPIBus);
        }

        public unsafe CCoSPIBus()
        {
            SPIBus* pMemory = (SPIBus*)Module1.@new(1024u);
            if (pMemory != null)
            {
                _pSPIBus = Module1.SPIBus(pMemory);
            }
            else
            {
                _pSPIBus = null;
            }
        }
        unsafe public SPIBus* getPointerToUnmanagedObject()
        {
            return this._pSPIBus;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the native object once and nulls the field, so repeated Dispose calls do nothing.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSPIBus != null)
            {
                Module1.delete(_pSPIBus);
                _pSPIBus = null;
            }
        }


    }
}
