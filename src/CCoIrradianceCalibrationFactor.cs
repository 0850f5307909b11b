/*
 * Wraps a native irradiance-calibration-factor object that exposes a collection area, which can be
 * read, set, or checked for presence. The area crosses as a double and the presence flag as a
 * short. Construction allocates and constructs a native object, the pointer form also passes a
 * caller's object to native assign, and Dispose deletes it.
 */
using System;

namespace OmniDriver
{
    public partial class CCoIrradianceCalibrationFactor : System.IDisposable
    {
        /// <summary>
        /// Owned pointer that every accessor forwards, so calls made after Dispose pass null.
        /// </summary>
        private unsafe IrradianceCalibrationFactor *_pIrradianceCalibrationFactor;

        public unsafe CCoIrradianceCalibrationFactor(IrradianceCalibrationFactor *pUnmanagedIrradianceCalibrationFactor)
        {
            IrradianceCalibrationFactor *pMemory = (IrradianceCalibrationFactor *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                // When allocation returns null, the native constructor is skipped and the field
                // stays null.
                _pIrradianceCalibrationFactor = pMemory != null ? NativeMethods.IrradianceCalibrationFactor_IrradianceCalibrationFactor(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Runs after the try/finally, so a constructor exception never reaches it; this class
            // does not free the given object.
            NativeMethods.IrradianceCalibrationFactor_assign(_pIrradianceCalibrationFactor, pUnmanagedIrradianceCalibrationFactor);
        }

        public unsafe CCoIrradianceCalibrationFactor()
        {
            IrradianceCalibrationFactor *pMemory = (IrradianceCalibrationFactor *)NativeMethods.operator_new(1040u);
            bool constructed = false;
            try
            {
                _pIrradianceCalibrationFactor = pMemory != null ? NativeMethods.IrradianceCalibrationFactor_IrradianceCalibrationFactor(pMemory) : null;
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

        public unsafe IrradianceCalibrationFactor* getPointerToUnmanagedObject()
        {
            return _pIrradianceCalibrationFactor;
        }

        public unsafe double getCollectionArea()
        {
            return NativeMethods.IrradianceCalibrationFactor_getCollectionArea(_pIrradianceCalibrationFactor);
        }

        /// <summary>
        /// No managed check on the area; zero or negative values reach native code as given.
        /// </summary>
        public unsafe void setCollectionArea(double param0)
        {
            NativeMethods.IrradianceCalibrationFactor_setCollectionArea(_pIrradianceCalibrationFactor, param0);
        }

        /// <summary>
        /// Presence comes from native code as a short; the managed area getter does not consult it.
        /// </summary>
        public unsafe short hasCollectionArea()
        {
            return NativeMethods.IrradianceCalibrationFactor_hasCollectionArea(_pIrradianceCalibrationFactor);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pIrradianceCalibrationFactor != null)
            {
                NativeMethods.operator_delete(_pIrradianceCalibrationFactor);
                _pIrradianceCalibrationFactor = null;
            }
        }
    }
}
