/*
 * Wraps one unmanaged CurrentOut object in an IDisposable .NET class. A constructor allocates and
 * constructs the native object, each public method forwards to the native method of the same name
 * through the stored pointer, and Dispose deletes the object. The pointer field is the only state
 * and every method uses it, so calls are valid only between construction and Dispose.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETCurrentOut : IDisposable
    {

        unsafe private CurrentOut* _pCurrentOut;

        unsafe private static CurrentOut* allocateUnmanagedObject()
        {
            // Memory comes from Native.@new and the native constructor runs on it. If the
            // constructor throws, the catch frees the block and rethrows, so a failed construction
            // leaks nothing. A null allocation returns null without running any constructor.
            CurrentOut* memory = (CurrentOut*)Native.@new(1040u);
            try
            {
                return memory != null ? memory->CurrentOut_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETCurrentOut(CurrentOut* pUnmanagedCurrentOut)
        {
            _pCurrentOut = allocateUnmanagedObject();
            _pCurrentOut->CurrentOut_copy_Constructor(pUnmanagedCurrentOut);
        }

        unsafe public NETCurrentOut()
        {
            _pCurrentOut = allocateUnmanagedObject();
        }

        unsafe public CurrentOut* getPointerToUnmanagedObject()
        {
            return _pCurrentOut;
        }


        unsafe public void setDACCounts(int param0) { _pCurrentOut->setDACCounts(param0); }
        unsafe public int getDACMinimum() { return _pCurrentOut->getDACMinimum(); }
        unsafe public int getDACMaximum() { return _pCurrentOut->getDACMaximum(); }
        unsafe public int getDACIncrement() { return _pCurrentOut->getDACIncrement(); }
        unsafe public double analogOutCountsToMilliamps(int param0) { return _pCurrentOut->analogOutCountsToMilliamps(param0); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pCurrentOut != null)
            {
                Native.delete(_pCurrentOut);
                _pCurrentOut = null;
            }
        }

    }
}
