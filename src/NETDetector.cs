/*
 * Holds one unmanaged Detector in a disposable wrapper. Either constructor allocates and
 * constructs it, and the copying constructor then passes it a caller's Detector. The three
 * forwarding methods read or set its state until Dispose deletes it.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETDetector : IDisposable
    {

        unsafe private Detector* _pDetector;

        unsafe private static Detector* allocateUnmanagedObject()
        {
            Detector* memory = (Detector*)Native.@new(1060u);
            try
            {
                return memory != null ? memory->Detector_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETDetector(Detector* pUnmanagedDetector)
        {
            _pDetector = allocateUnmanagedObject();
            // Only this wrapper's own allocation is kept. pUnmanagedDetector is passed to the copy
            // constructor but not stored, so it stays the caller's to free.
            _pDetector->Detector_copy_Constructor(pUnmanagedDetector);
        }

        unsafe public NETDetector()
        {
            _pDetector = allocateUnmanagedObject();
        }

        unsafe public Detector* getPointerToUnmanagedObject()
        {
            return _pDetector;
        }


        unsafe public short isDefined() { return _pDetector->isDefined(); }
        unsafe public short isLensInstalled() { return _pDetector->isLensInstalled(); }
        unsafe public void setLensInstalled(short value) { _pDetector->setLensInstalled(value); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // The null check makes a second Dispose call do nothing.
            if (_pDetector != null)
            {
                Native.delete(_pDetector);
                _pDetector = null;
            }
        }

    }
}
