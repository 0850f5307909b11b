/*
 * Manages the lifetime of one unmanaged I2CBus for .NET. Construction allocates and constructs it,
 * getPointerToUnmanagedObject hands out the raw pointer for other native calls, and Dispose
 * deletes it. No bus operations are forwarded in this class body.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETI2CBus : IDisposable
    {

        unsafe private OmniDriver.I2CBus* _pI2CBus;

        unsafe private static OmniDriver.I2CBus* allocateUnmanagedObject()
        {
            OmniDriver.I2CBus* memory = (OmniDriver.I2CBus*)Native.@new(1028u);
            try
            {
                return memory != null ? memory->I2CBus_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETI2CBus(OmniDriver.I2CBus* pUnmanagedI2CBus)
        {
            _pI2CBus = allocateUnmanagedObject();
            _pI2CBus->I2CBus_copy_Constructor(pUnmanagedI2CBus);
        }

        unsafe public NETI2CBus()
        {
            _pI2CBus = allocateUnmanagedObject();
        }

        /// <summary>
        /// The wrapper keeps ownership, so the returned pointer becomes invalid once Dispose
        /// deletes the object.
        /// </summary>
        unsafe public OmniDriver.I2CBus* getPointerToUnmanagedObject()
        {
            return _pI2CBus;
        }



        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // Repeat calls find null and do nothing.
            if (_pI2CBus != null)
            {
                Native.delete(_pI2CBus);
                _pI2CBus = null;
            }
        }

    }
}
