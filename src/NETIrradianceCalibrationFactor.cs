/*
 * Wraps an unmanaged IrradianceCalibrationFactor and exposes its collection area to .NET through a
 * getter, a setter and a has-check returned as short. The wrapper owns one native object from
 * construction until Dispose. Each call forwards unchanged, so this class does no validation of
 * the area value.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETIrradianceCalibrationFactor : IDisposable
    {

        unsafe private IrradianceCalibrationFactor* _pIrradianceCalibrationFactor;

        unsafe private static IrradianceCalibrationFactor* allocateUnmanagedObject()
        {
            IrradianceCalibrationFactor* memory = (IrradianceCalibrationFactor*)Native.@new(1040u);
            try
            {
                return memory != null ? memory->IrradianceCalibrationFactor_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        /// <summary>
        /// Constructs a fresh native object, then runs its copy constructor with the caller's
        /// pointer. That pointer is not retained, so disposing this wrapper never frees it.
        /// </summary>
        unsafe public NETIrradianceCalibrationFactor(IrradianceCalibrationFactor* pUnmanagedIrradianceCalibrationFactor)
        {
            _pIrradianceCalibrationFactor = allocateUnmanagedObject();
            _pIrradianceCalibrationFactor->IrradianceCalibrationFactor_copy_Constructor(pUnmanagedIrradianceCalibrationFactor);
        }

        unsafe public NETIrradianceCalibrationFactor()
        {
            _pIrradianceCalibrationFactor = allocateUnmanagedObject();
        }

        /// <summary>
        /// Ownership stays with this wrapper, and Dispose deletes the pointer.
        /// </summary>
        unsafe public IrradianceCalibrationFactor* getPointerToUnmanagedObject()
        {
            return _pIrradianceCalibrationFactor;
        }


        unsafe public double getCollectionArea() { return _pIrradianceCalibrationFactor->getCollectionArea(); }
        unsafe public void setCollectionArea(double param0) { _pIrradianceCalibrationFactor->setCollectionArea(param0); }
        unsafe public short hasCollectionArea() { return _pIrradianceCalibrationFactor->hasCollectionArea(); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // The null check makes repeated Dispose calls harmless.
            if (_pIrradianceCalibrationFactor != null)
            {
                Native.delete(_pIrradianceCalibrationFactor);
                _pIrradianceCalibrationFactor = null;
            }
        }

    }
}
