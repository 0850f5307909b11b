/*
 * Wraps an unmanaged LS450_Functions object for .NET. It sets an LED mode, takes coefficient sets
 * as NETLS450Coefficients wrappers, and triggers load and save operations, all forwarded to one
 * native object owned from construction until Dispose. Coefficient arguments are passed as the
 * other wrapper's raw native pointer, so that wrapper must be non-null and undisposed for the
 * call.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETLS450_Functions : IDisposable
    {

        unsafe private LS450_Functions* _pLS450_Functions;

        unsafe private static LS450_Functions* allocateUnmanagedObject()
        {
            LS450_Functions* memory = (LS450_Functions*)Native.@new(1068u);
            try
            {
                return memory != null ? memory->LS450_Functions_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETLS450_Functions(LS450_Functions* pUnmanagedLS450_Functions)
        {
            _pLS450_Functions = allocateUnmanagedObject();
            _pLS450_Functions->LS450_Functions_copy_Constructor(pUnmanagedLS450_Functions);
        }

        unsafe public NETLS450_Functions()
        {
            _pLS450_Functions = allocateUnmanagedObject();
        }

        unsafe public LS450_Functions* getPointerToUnmanagedObject()
        {
            return _pLS450_Functions;
        }


        unsafe public void setLEDMode(short param0) { _pLS450_Functions->setLEDMode(param0); }
        /// <summary>
        /// Only the pointer is handed over. Ownership of the coefficients stays with param0, and
        /// this wrapper keeps no reference to param0 after the call returns.
        /// </summary>
        unsafe public void setLS450Coefficients(NETLS450Coefficients param0) { _pLS450_Functions->setLS450Coefficients(param0.getPointerToUnmanagedObject()); }
        unsafe public void setAllLS450Info(NETLS450Coefficients param0) { _pLS450_Functions->setAllLS450Info(param0.getPointerToUnmanagedObject());}
        /// <summary>
        /// loadInfo, saveInfo and loadLS450CoefficientsFromEEPROM take no arguments and return
        /// void, so the wrapper reports nothing back from them.
        /// </summary>
        unsafe public void loadInfo() { _pLS450_Functions->loadInfo(); }
        unsafe public void saveInfo() { _pLS450_Functions->saveInfo(); }
        unsafe public void loadLS450CoefficientsFromEEPROM() { _pLS450_Functions->loadLS450CoefficientsFromEEPROM(); } 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pLS450_Functions != null)
            {
                Native.delete(_pLS450_Functions);
                _pLS450_Functions = null;
            }
        }

    }
}
