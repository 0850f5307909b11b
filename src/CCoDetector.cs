/*
 * Wraps a native detector object, exposing whether it is defined and whether a lens is installed,
 * plus a setter for the lens flag. The flags travel as short values, the way the native functions
 * take and return them, and the wrapper adds no conversion to bool. Each instance owns a native
 * object that is built in its constructor and deleted in Dispose.
 */
using System;

namespace OmniDriver
{
    public partial class CCoDetector : System.IDisposable
    {
        /// <summary>
        /// Null after Dispose or when allocation returned null; every member passes it straight to
        /// native code.
        /// </summary>
        private unsafe Detector *_pDetector;

        public unsafe CCoDetector(Detector *pUnmanagedDetector)
        {
            Detector *pMemory = (Detector *)NativeMethods.operator_new(1060u);
            bool constructed = false;
            try
            {
                _pDetector = pMemory != null ? NativeMethods.Detector_Detector(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Hands the caller's detector to native assign; later, only this wrapper's own block
            // is freed.
            NativeMethods.Detector_assign(_pDetector, pUnmanagedDetector);
        }

        public unsafe CCoDetector()
        {
            Detector *pMemory = (Detector *)NativeMethods.operator_new(1060u);
            bool constructed = false;
            try
            {
                _pDetector = pMemory != null ? NativeMethods.Detector_Detector(pMemory) : null;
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

        public unsafe Detector* getPointerToUnmanagedObject()
        {
            return _pDetector;
        }

        public unsafe short isDefined()
        {
            return NativeMethods.Detector_isDefined(_pDetector);
        }

        public unsafe short isLensInstalled()
        {
            return NativeMethods.Detector_isLensInstalled(_pDetector);
        }

        /// <summary>
        /// The value is forwarded as a short, with no mapping to 0 or 1.
        /// </summary>
        public unsafe void setLensInstalled(short value)
        {
            NativeMethods.Detector_setLensInstalled(_pDetector, value);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pDetector != null)
            {
                NativeMethods.operator_delete(_pDetector);
                _pDetector = null;
            }
        }
    }
}
