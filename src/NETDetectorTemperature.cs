/*
 * Wraps an unmanaged DetectorTemperature so .NET code can read the detector temperature in
 * Celsius. The wrapper allocates and constructs its own native object, forwards the single reading
 * method to it, and deletes it on Dispose.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETDetectorTemperature : IDisposable
    {

        unsafe private DetectorTemperature* _pDetectorTemperature;

        unsafe private static DetectorTemperature* allocateUnmanagedObject()
        {
            DetectorTemperature* memory = (DetectorTemperature*)Native.@new(1024u);
            try
            {
                return memory != null ? memory->DetectorTemperature_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETDetectorTemperature(DetectorTemperature* pUnmanagedDetectorTemperature)
        {
            _pDetectorTemperature = allocateUnmanagedObject();
            _pDetectorTemperature->DetectorTemperature_copy_Constructor(pUnmanagedDetectorTemperature);
        }

        unsafe public NETDetectorTemperature()
        {
            _pDetectorTemperature = allocateUnmanagedObject();
        }

        /// <summary>
        /// The pointer stays owned by this wrapper. Dispose deletes it and nulls the field, so a
        /// pointer obtained here must not be used after Dispose.
        /// </summary>
        unsafe public DetectorTemperature* getPointerToUnmanagedObject()
        {
            return _pDetectorTemperature;
        }


        unsafe public double getDetectorTemperatureCelsius() { return _pDetectorTemperature->getDetectorTemperatureCelsius(); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // The field is null after a first Dispose, so repeated calls skip the delete.
            if (_pDetectorTemperature != null)
            {
                Native.delete(_pDetectorTemperature);
                _pDetectorTemperature = null;
            }
        }

    }
}
