/*
 * Wraps a native high-gain-mode object: setting high gain, setting and reading a default, and
 * asking whether a default exists. Flags go in and out as short values, exactly as native code
 * takes them. The wrapper owns one native object that is built at construction, optionally started
 * from a caller's object through native assign, and deleted in Dispose.
 */
using System;

namespace OmniDriver
{
    public partial class CCoHighGainMode : System.IDisposable
    {
        /// <summary>
        /// Null after Dispose; the getters and setters would then pass null to native code.
        /// </summary>
        private unsafe HighGainMode *_pHighGainMode;

        public unsafe CCoHighGainMode(HighGainMode *pUnmanagedHighGainMode)
        {
            HighGainMode *pMemory = (HighGainMode *)NativeMethods.operator_new(1036u);
            bool constructed = false;
            try
            {
                _pHighGainMode = pMemory != null ? NativeMethods.HighGainMode_HighGainMode(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the block only if the native constructor threw.
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            NativeMethods.HighGainMode_assign(_pHighGainMode, pUnmanagedHighGainMode);
        }

        public unsafe CCoHighGainMode()
        {
            HighGainMode *pMemory = (HighGainMode *)NativeMethods.operator_new(1036u);
            bool constructed = false;
            try
            {
                _pHighGainMode = pMemory != null ? NativeMethods.HighGainMode_HighGainMode(pMemory) : null;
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

        public unsafe HighGainMode* getPointerToUnmanagedObject()
        {
            return _pHighGainMode;
        }

        public unsafe void setHighGain(short param0)
        {
            NativeMethods.HighGainMode_setHighGain(_pHighGainMode, param0);
        }

        /// <summary>
        /// Setting the default and setting the current gain are separate native calls; this wrapper
        /// does not link them.
        /// </summary>
        public unsafe void setHighGainDefault(short param0)
        {
            NativeMethods.HighGainMode_setHighGainDefault(_pHighGainMode, param0);
        }

        public unsafe short getHighGainDefault()
        {
            return NativeMethods.HighGainMode_getHighGainDefault(_pHighGainMode);
        }

        /// <summary>
        /// Returned as a short, not converted to bool.
        /// </summary>
        public unsafe short hasHighGainDefault()
        {
            return NativeMethods.HighGainMode_hasHighGainDefault(_pHighGainMode);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pHighGainMode != null)
            {
                NativeMethods.operator_delete(_pHighGainMode);
                _pHighGainMode = null;
            }
        }
    }
}
