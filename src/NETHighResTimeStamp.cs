/*
 * Wraps an unmanaged HighResTimeStamp so .NET code can measure elapsed time. Each instance owns
 * one native timestamp. The delta methods hand other instances' native pointers to the native
 * code, either one earlier stamp or an explicit before-and-after pair, and return the result in
 * nanoseconds, microseconds, milliseconds or seconds. Every wrapper involved must still be
 * undisposed during the call, since their pointers are read without checks.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETHighResTimeStamp : IDisposable
    {

        unsafe private HighResTimeStamp* _pHighResTimeStamp;

        unsafe private static HighResTimeStamp* allocateUnmanagedObject()
        {
            HighResTimeStamp* memory = (HighResTimeStamp*)Native.@new(1076u);
            try
            {
                return memory != null ? memory->HighResTimeStamp_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETHighResTimeStamp(HighResTimeStamp* pUnmanagedHighResTimeStamp)
        {
            _pHighResTimeStamp = allocateUnmanagedObject();
            _pHighResTimeStamp->HighResTimeStamp_copy_Constructor(pUnmanagedHighResTimeStamp);
        }

        unsafe public NETHighResTimeStamp()
        {
            _pHighResTimeStamp = allocateUnmanagedObject();
        }

        unsafe public HighResTimeStamp* getPointerToUnmanagedObject()
        {
            return _pHighResTimeStamp;
        }


        /// <summary>
        /// The native result is narrowed with an explicit (int) cast, so values outside the int
        /// range are not returned unchanged.
        /// </summary>
        unsafe public int getTimeMillis() { return (int)_pHighResTimeStamp->getTimeMillis(); }
        /// <summary>
        /// then.getPointerToUnmanagedObject() is called directly, so a null then throws
        /// NullReferenceException before any native call.
        /// </summary>
        unsafe public double getNanoTimeDeltaSince(NETHighResTimeStamp then) { return _pHighResTimeStamp->getNanoTimeDeltaSince(then.getPointerToUnmanagedObject()); }
        unsafe public double getMicroTimeDeltaSince(NETHighResTimeStamp then) { return _pHighResTimeStamp->getMicroTimeDeltaSince(then.getPointerToUnmanagedObject()); }
        unsafe public double getMilliTimeDeltaSince(NETHighResTimeStamp then) { return _pHighResTimeStamp->getMilliTimeDeltaSince(then.getPointerToUnmanagedObject()); }
        unsafe public double getSecondsTimeDeltaSince(NETHighResTimeStamp then) { return _pHighResTimeStamp->getSecondsTimeDeltaSince(then.getPointerToUnmanagedObject()); }
        /// <summary>
        /// Unlike the Since forms, which pass one other stamp to this instance's native object,
        /// these pass two: before and after, in that order.
        /// </summary>
        unsafe public double getNanoTimeDelta(NETHighResTimeStamp before, NETHighResTimeStamp after) { return _pHighResTimeStamp->getNanoTimeDelta(before.getPointerToUnmanagedObject(), after.getPointerToUnmanagedObject()); }
        unsafe public double getMicroTimeDelta(NETHighResTimeStamp before, NETHighResTimeStamp after) { return _pHighResTimeStamp->getMicroTimeDelta(before.getPointerToUnmanagedObject(), after.getPointerToUnmanagedObject()); }
        unsafe public double getMilliTimeDelta(NETHighResTimeStamp before, NETHighResTimeStamp after) { return _pHighResTimeStamp->getMilliTimeDelta(before.getPointerToUnmanagedObject(), after.getPointerToUnmanagedObject()); }
        unsafe public double getSecondsTimeDelta(NETHighResTimeStamp before, NETHighResTimeStamp after) { return _pHighResTimeStamp->getSecondsTimeDelta(before.getPointerToUnmanagedObject(), after.getPointerToUnmanagedObject()); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pHighResTimeStamp != null)
            {
                Native.delete(_pHighResTimeStamp);
                _pHighResTimeStamp = null;
            }
        }

    }
}
