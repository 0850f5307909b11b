using System;
namespace OmniDriver
{
    public unsafe partial class CCoWavelengthCalibrationProvider : System.IDisposable
    {
        unsafe private WavelengthCalibrationProvider* _pWavelengthCalibrationProvider;
        unsafe public CCoWavelengthCalibrationProvider(WavelengthCalibrationProvider* pUnmanagedWavelengthCalibrationProvider)
        {
            WavelengthCalibrationProvider* t = (WavelengthCalibrationProvider*)Module1.@new(1044u);
            WavelengthCalibrationProvider* _pWavelengthCalibrationProvider;
            if (t != null)
            {
                _pWavelengthCalibrationProvider = Module1.WavelengthCalibrationProvider(t);
            }
            else
            {
                _pWavelengthCalibrationProvider = null;
            }
            this._pWavelengthCalibrationProvider = _pWavelengthCalibrationProvider;

            Module1.WavelengthCalibrationProvider_copy(_pWavelengthCalibrationProvider, pUnmanagedWavelengthCalibrationProvider);
        }

        public unsafe CCoWavelengthCalibrationProvider()
        {
            WavelengthCalibrationProvider* t = (WavelengthCalibrationProvider*)Module1.@new(1044u);
            WavelengthCalibrationProvider* _pWavelengthCalibrationProvider;
            if (t != null)
            {
                _pWavelengthCalibrationProvider = Module1.WavelengthCalibrationProvider(t);
            }
            else
            {
                _pWavelengthCalibrationProvider = null;
            }
            this._pWavelengthCalibrationProvider = _pWavelengthCalibrationProvider;
        }
        unsafe public WavelengthCalibrationProvider* getPointerToUnmanagedObject()
        {
            return this._pWavelengthCalibrationProvider;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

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
