/*
 * Exposes an unmanaged ExternalTriggerDelay to .NET. The wrapper owns one native object, created
 * in the constructor and deleted in Dispose. It forwards the delay setter, the
 * counts-to-microseconds conversion, and the minimum, maximum and increment queries to that
 * object. The setter and the limit queries take or return integer counts, while
 * triggerDelayCountsToMicroseconds turns a count into a double.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETExternalTriggerDelay : IDisposable
    {

        unsafe private ExternalTriggerDelay* _pExternalTriggerDelay;

        unsafe private static ExternalTriggerDelay* allocateUnmanagedObject()
        {
            // If the native constructor throws, the block from Native.@new is deleted before the
            // exception is rethrown. If Native.@new returns null, no constructor runs and null is
            // returned.
            ExternalTriggerDelay* memory = (ExternalTriggerDelay*)Native.@new(1040u);
            try
            {
                return memory != null ? memory->ExternalTriggerDelay_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETExternalTriggerDelay(ExternalTriggerDelay* pUnmanagedExternalTriggerDelay)
        {
            _pExternalTriggerDelay = allocateUnmanagedObject();
            _pExternalTriggerDelay->ExternalTriggerDelay_copy_Constructor(pUnmanagedExternalTriggerDelay);
        }

        unsafe public NETExternalTriggerDelay()
        {
            _pExternalTriggerDelay = allocateUnmanagedObject();
        }

        unsafe public ExternalTriggerDelay* getPointerToUnmanagedObject()
        {
            return _pExternalTriggerDelay;
        }


        unsafe public void setExternalTriggerDelay(int param0) { _pExternalTriggerDelay->setExternalTriggerDelay(param0); }
        unsafe public double triggerDelayCountsToMicroseconds(int param0) { return _pExternalTriggerDelay->triggerDelayCountsToMicroseconds(param0); }
        unsafe public int getExternalTriggerDelayMinimum() { return _pExternalTriggerDelay->getExternalTriggerDelayMinimum(); }
        unsafe public int getExternalTriggerDelayMaximum() { return _pExternalTriggerDelay->getExternalTriggerDelayMaximum(); }
        unsafe public int getExternalTriggerDelayIncrement() { return _pExternalTriggerDelay->getExternalTriggerDelayIncrement(); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, so the native object is freed the same way either
        /// way. The field is then nulled so a repeat call does nothing.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pExternalTriggerDelay != null)
            {
                Native.delete(_pExternalTriggerDelay);
                _pExternalTriggerDelay = null;
            }
        }

    }
}
