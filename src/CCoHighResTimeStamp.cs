/*
 * Wraps a native high-resolution timestamp and computes elapsed time between timestamps in
 * nanoseconds, microseconds, milliseconds or seconds. The Since methods take one other wrapper and
 * pass its pointer along with this object's pointer. The two-argument Delta methods pass this
 * pointer together with a before pointer and an after pointer. Each wrapper owns its own native
 * object, made in a constructor and freed by Dispose. Methods read the other wrappers' private
 * pointers directly, which C# allows within the same class.
 */
using System;

namespace OmniDriver
{
    public partial class CCoHighResTimeStamp : System.IDisposable
    {
        /// <summary>
        /// Owned native timestamp; another instance's methods also read it when this object is
        /// passed as then, before or after.
        /// </summary>
        private unsafe HighResTimeStamp *_pHighResTimeStamp;

        public unsafe CCoHighResTimeStamp(HighResTimeStamp *pUnmanagedHighResTimeStamp)
        {
            // The pointer overload builds its own timestamp first and then passes the given one to
            // native assign.
            HighResTimeStamp *pMemory = (HighResTimeStamp *)NativeMethods.operator_new(1076u);
            bool constructed = false;
            try
            {
                _pHighResTimeStamp = pMemory != null ? NativeMethods.HighResTimeStamp_HighResTimeStamp(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            NativeMethods.HighResTimeStamp_assign(_pHighResTimeStamp, pUnmanagedHighResTimeStamp);
        }

        public unsafe CCoHighResTimeStamp()
        {
            HighResTimeStamp *pMemory = (HighResTimeStamp *)NativeMethods.operator_new(1076u);
            bool constructed = false;
            try
            {
                _pHighResTimeStamp = pMemory != null ? NativeMethods.HighResTimeStamp_HighResTimeStamp(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
        }

        public unsafe HighResTimeStamp* getPointerToUnmanagedObject()
        {
            return _pHighResTimeStamp;
        }

        public unsafe int getTimeMillis()
        {
            // The explicit int cast fixes the return type; a native value outside the int range
            // does not survive it.
            return (int)NativeMethods.HighResTimeStamp_getTimeMillis(_pHighResTimeStamp);
        }

        public unsafe double getNanoTimeDeltaSince(CCoHighResTimeStamp then)
        {
            // A null then throws NullReferenceException here, before native code runs; a disposed
            // then supplies a null pointer.
            HighResTimeStamp *pThen = then._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getNanoTimeDeltaSince(_pHighResTimeStamp, pThen);
        }

        public unsafe double getMicroTimeDeltaSince(CCoHighResTimeStamp then)
        {
            HighResTimeStamp *pThen = then._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getMicroTimeDeltaSince(_pHighResTimeStamp, pThen);
        }

        public unsafe double getMilliTimeDeltaSince(CCoHighResTimeStamp then)
        {
            HighResTimeStamp *pThen = then._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getMilliTimeDeltaSince(_pHighResTimeStamp, pThen);
        }

        public unsafe double getSecondsTimeDeltaSince(CCoHighResTimeStamp then)
        {
            HighResTimeStamp *pThen = then._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getSecondsTimeDeltaSince(_pHighResTimeStamp, pThen);
        }

        /// <summary>
        /// Three pointers go to native code: this timestamp's, then before and after; how they
        /// combine into the result is decided in native code.
        /// </summary>
        public unsafe double getNanoTimeDelta(CCoHighResTimeStamp before, CCoHighResTimeStamp after)
        {
            // Both arguments are dereferenced before the call, so if either is null a
            // NullReferenceException is thrown.
            HighResTimeStamp *pBefore = before._pHighResTimeStamp;
            HighResTimeStamp *pAfter = after._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getNanoTimeDelta(_pHighResTimeStamp, pBefore, pAfter);
        }

        public unsafe double getMicroTimeDelta(CCoHighResTimeStamp before, CCoHighResTimeStamp after)
        {
            HighResTimeStamp *pBefore = before._pHighResTimeStamp;
            HighResTimeStamp *pAfter = after._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getMicroTimeDelta(_pHighResTimeStamp, pBefore, pAfter);
        }

        public unsafe double getMilliTimeDelta(CCoHighResTimeStamp before, CCoHighResTimeStamp after)
        {
            HighResTimeStamp *pBefore = before._pHighResTimeStamp;
            HighResTimeStamp *pAfter = after._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getMilliTimeDelta(_pHighResTimeStamp, pBefore, pAfter);
        }

        public unsafe double getSecondsTimeDelta(CCoHighResTimeStamp before, CCoHighResTimeStamp after)
        {
            HighResTimeStamp *pBefore = before._pHighResTimeStamp;
            HighResTimeStamp *pAfter = after._pHighResTimeStamp;
            return NativeMethods.HighResTimeStamp_getSecondsTimeDelta(_pHighResTimeStamp, pBefore, pAfter);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Because the field is cleared, a disposed timestamp later passed to another
            // instance's delta methods yields a null native pointer.
            if (_pHighResTimeStamp != null)
            {
                NativeMethods.operator_delete(_pHighResTimeStamp);
                _pHighResTimeStamp = null;
            }
        }
    }
}
