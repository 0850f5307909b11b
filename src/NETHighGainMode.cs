/*
 * Wraps an unmanaged HighGainMode for .NET. The wrapper allocates and constructs one native
 * object, forwards calls that set the gain, set or read a default gain and ask whether a default
 * exists, and deletes the object on Dispose. Flags travel as short values in both directions,
 * matching the native signatures.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETHighGainMode : IDisposable
    {

        unsafe private HighGainMode* _pHighGainMode;

        unsafe private static HighGainMode* allocateUnmanagedObject()
        {
            HighGainMode* memory = (HighGainMode*)Native.@new(1036u);
            try
            {
                return memory != null ? memory->HighGainMode_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETHighGainMode(HighGainMode* pUnmanagedHighGainMode)
        {
            _pHighGainMode = allocateUnmanagedObject();
            // Runs the copy constructor on the freshly constructed object. The source pointer is
            // not stored, so its owner must still free it.
            _pHighGainMode->HighGainMode_copy_Constructor(pUnmanagedHighGainMode);
        }

        unsafe public NETHighGainMode()
        {
            _pHighGainMode = allocateUnmanagedObject();
        }

        unsafe public HighGainMode* getPointerToUnmanagedObject()
        {
            return _pHighGainMode;
        }


        unsafe public void setHighGain(short param0) { _pHighGainMode->setHighGain(param0); }
        unsafe public void setHighGainDefault(short param0) { _pHighGainMode->setHighGainDefault(param0); }
        unsafe public short getHighGainDefault() { return _pHighGainMode->getHighGainDefault(); }
        unsafe public short hasHighGainDefault() { return _pHighGainMode->hasHighGainDefault(); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pHighGainMode != null)
            {
                Native.delete(_pHighGainMode);
                _pHighGainMode = null;
            }
        }

    }
}
