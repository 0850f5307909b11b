/*
 * Wraps a native detector-temperature object whose only reading is a Celsius value returned as a
 * double. The constructors allocate a fixed-size native block and construct the object in it, and
 * the pointer overload then passes an existing native object to native assign. Dispose deletes the
 * block and clears the pointer, so later Dispose calls do nothing.
 */
using System;

namespace OmniDriver
{
    public partial class CCoDetectorTemperature : System.IDisposable
    {
        /// <summary>
        /// Owned by this wrapper; the pointer handed out by getPointerToUnmanagedObject becomes
        /// invalid once Dispose runs.
        /// </summary>
        private unsafe DetectorTemperature *_pDetectorTemperature;

        public unsafe CCoDetectorTemperature(DetectorTemperature *pUnmanagedDetectorTemperature)
        {
            // Both constructors request the same size, which must cover the native object built in
            // the block.
            DetectorTemperature *pMemory = (DetectorTemperature *)NativeMethods.operator_new(1024u);
            bool constructed = false;
            try
            {
                _pDetectorTemperature = pMemory != null ? NativeMethods.DetectorTemperature_DetectorTemperature(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Reached only when the native constructor threw, so the block is freed rather
                // than lost.
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            NativeMethods.DetectorTemperature_assign(_pDetectorTemperature, pUnmanagedDetectorTemperature);
        }

        public unsafe CCoDetectorTemperature()
        {
            DetectorTemperature *pMemory = (DetectorTemperature *)NativeMethods.operator_new(1024u);
            bool constructed = false;
            try
            {
                _pDetectorTemperature = pMemory != null ? NativeMethods.DetectorTemperature_DetectorTemperature(pMemory) : null;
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

        public unsafe DetectorTemperature* getPointerToUnmanagedObject()
        {
            return _pDetectorTemperature;
        }

        public unsafe double getDetectorTemperatureCelsius()
        {
            return NativeMethods.DetectorTemperature_getDetectorTemperatureCelsius(_pDetectorTemperature);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pDetectorTemperature != null)
            {
                NativeMethods.operator_delete(_pDetectorTemperature);
                _pDetectorTemperature = null;
            }
        }
    }
}
