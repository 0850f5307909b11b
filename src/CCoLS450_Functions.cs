/*
 * Wraps a native LS450_Functions object in a disposable class. Each constructor obtains a fresh
 * native instance through Module1, and the copying constructor then copies a caller's instance
 * into it. Every other public method forwards to a same-named Module1 function, passing the held
 * pointer first.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoLS450_Functions : System.IDisposable
    {
        unsafe private LS450_Functions* _pLS450_Functions;
        /// <summary>
        /// Holds its own copy rather than the caller's pointer, so the caller keeps ownership of
        /// pUnmanagedLS450_Functions.
        /// </summary>
        unsafe public CCoLS450_Functions(LS450_Functions* pUnmanagedLS450_Functions)
        {
            // Passes 1068u to Module1.@new and runs Module1.LS450_Functions only when the result
            // is non-null.
            LS450_Functions* pMemory = (LS450_Functions*)Module1.@new(1068u);
            if (pMemory != null)
            {
                _pLS450_Functions = Module1.LS450_Functions(pMemory);
            }
            else
            {
                _pLS450_Functions = null;
            }

            Module1.LS450_Functions_copy(_pLS450_Functions, pUnmanagedLS450_Functions);
        }

        public unsafe CCoLS450_Functions()
        {
            LS450_Functions* pMemory = (LS450_Functions*)Module1.@new(1068u);
            if (pMemory != null)
            {
                _pLS450_Functions = Module1.LS450_Functions(pMemory);
            }
            else
            {
                _pLS450_Functions = null;
            }
        }
        unsafe public LS450_Functions* getPointerToUnmanagedObject()
        {
            return this._pLS450_Functions;
        }
        unsafe public void setLEDMode(short param0)
        {
            Module1.setLEDMode(this._pLS450_Functions, param0);
        }

        /// <summary>
        /// Reads the native pointer from param0 at call time; if param0 has been disposed, that
        /// pointer is null.
        /// </summary>
        unsafe public void setLS450Coefficients(OmniDriver.CCoLS450Coefficients param0)
        {
            Module1.setLS450Coefficients(this._pLS450_Functions, param0.getPointerToUnmanagedObject());
        }

        unsafe public void setAllLS450Info(OmniDriver.CCoLS450Coefficients param0)
        {
            Module1.setAllLS450Info(this._pLS450_Functions, param0.getPointerToUnmanagedObject());
        }
        unsafe public void loadInfo()
        {
            Module1.loadInfo(this._pLS450_Functions);
        }
        unsafe public void saveInfo()
        {
            Module1.saveInfo(this._pLS450_Functions);
        }
        unsafe public void loadLS450CoefficientsFromEEPROM()
        {
            Module1.loadLS450CoefficientsFromEEPROM(this._pLS450_Functions);
        }


        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the delete at most once: the first call frees the object and nulls the field, so a
        /// repeated Dispose finds null and returns.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pLS450_Functions != null)
            {
                Module1.delete(_pLS450_Functions);
                _pLS450_Functions = null;
            }
        }


    }
}
