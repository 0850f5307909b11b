/*
 * Owns a native WavelengthCalibrationProvider through a disposable wrapper that offers no
 * operations beyond returning its pointer. The parameterless constructor builds a new instance.
 * The pointer constructor builds one and then copies the caller's instance into it, leaving the
 * caller's object under the caller's ownership.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoWavelengthCalibrationProvider : System.IDisposable
    {
        /// <summary>
        /// Null if Module1.@new returned null or once Dispose has run.
        /// </summary>
        unsafe private WavelengthCalibrationProvider* _pWavelengthCalibrationProvider;
        unsafe public CCoWavelengthCalibrationProvider(WavelengthCalibrationProvider* pUnmanagedWavelengthCalibrationProvider)
        {
            // Passes 1044u to Module1.@new and constructs only on a non-null result.
            WavelengthCalibrationProvider* pMemory = (WavelengthCalibrationProvider*)Module1.@new(1044u);
            if (pMemory != null)
            {
                _pWavelengthCalibrationProvider = Module1.WavelengthCalibrationProvider(pMemory);
            }
            else
            {
                _pWavelengthCalibrationProvider = null;
            }

            Module1.WavelengthCalibrationProvider_copy(_pWavelengthCalibrationProvider, pUnmanagedWavelengthCalibrationProvider);
        }

        public unsafe CCoWavelengthCalibrationProvider()
        {
            WavelengthCalibrationProvider* pMemory = (WavelengthCalibrationProvider*)Module1.@new(1044u);
            if (pMemory != null)
            {
                _pWavelengthCalibrationProvider = Module1.WavelengthCalibrationProvider(pMemory);
            }
            else
            {
                _pWavelengthCalibrationProvider = null;
            }
        }
        /// <summary>
        /// Ownership stays here; Dispose hands this pointer to Module1.delete.
        /// </summary>
        unsafe public WavelengthCalibrationProvider* getPointerToUnmanagedObject()
        {
            return this._pWavelengthCalibrationProvider;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulling after delete makes a repeated Dispose a no-op.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pWavelengthCalibrationProvider != null)
            {
                Module1.delete(_pWavelengthCalibrationProvider);
                _pWavelengthCalibrationProvider = null;
            }
        }


    }
}
