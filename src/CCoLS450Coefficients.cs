/*
 * Wraps a native LS450Coefficients object holding double-valued coefficients: two temperature
 * calibration constants and four o2 families, IO, K, K1 and K2, each with No, 0, 1 and 2 members.
 * Every getter and setter forwards the owned pointer, plus the double for setters, to its own
 * native function, with no managed validation or caching. Either constructor allocates and
 * constructs the object, the pointer overload also passes a caller's object to native assign, and
 * Dispose deletes it.
 */
using System;

namespace OmniDriver
{
    public partial class CCoLS450Coefficients : System.IDisposable
    {
        /// <summary>
        /// Owned native object shared by all accessors; after Dispose it is null, and the accessors
        /// would pass that null to native code.
        /// </summary>
        private unsafe LS450Coefficients *_pLS450Coefficients;

        public unsafe CCoLS450Coefficients(LS450Coefficients *pUnmanagedLS450Coefficients)
        {
            // Both constructors use this same size, which must cover the object the native
            // constructor builds.
            LS450Coefficients *pMemory = (LS450Coefficients *)NativeMethods.operator_new(1552u);
            bool constructed = false;
            try
            {
                _pLS450Coefficients = pMemory != null ? NativeMethods.LS450Coefficients_LS450Coefficients(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Reached only if the native constructor threw; the raw block is then freed so it
                // does not leak.
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Passes the caller's coefficients to native assign after construction; this class
            // never frees that object.
            NativeMethods.LS450Coefficients_assign(_pLS450Coefficients, pUnmanagedLS450Coefficients);
        }

        public unsafe CCoLS450Coefficients()
        {
            LS450Coefficients *pMemory = (LS450Coefficients *)NativeMethods.operator_new(1552u);
            bool constructed = false;
            try
            {
                _pLS450Coefficients = pMemory != null ? NativeMethods.LS450Coefficients_LS450Coefficients(pMemory) : null;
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

        /// <summary>
        /// The returned pointer stays owned here and must not be used after Dispose.
        /// </summary>
        public unsafe LS450Coefficients* getPointerToUnmanagedObject()
        {
            return _pLS450Coefficients;
        }

        /// <summary>
        /// Constant1 and Constant0 each have their own native getter and setter, and no managed
        /// code ties them together.
        /// </summary>
        public unsafe double getTemperatureCalibrationConstant1()
        {
            return NativeMethods.LS450Coefficients_getTemperatureCalibrationConstant1(_pLS450Coefficients);
        }

        /// <summary>
        /// The double is forwarded unchanged; NaN and infinite values are not filtered here.
        /// </summary>
        public unsafe void setTemperatureCalibrationConstant1(double t)
        {
            NativeMethods.LS450Coefficients_setTemperatureCalibrationConstant1(_pLS450Coefficients, t);
        }

        public unsafe double getTemperatureCalibrationConstant0()
        {
            return NativeMethods.LS450Coefficients_getTemperatureCalibrationConstant0(_pLS450Coefficients);
        }

        public unsafe void setTemperatureCalibrationConstant0(double t)
        {
            NativeMethods.LS450Coefficients_setTemperatureCalibrationConstant0(_pLS450Coefficients, t);
        }

        /// <summary>
        /// IO family: No, 0, 1 and 2 each map to their own native getter and setter functions.
        /// </summary>
        public unsafe double geto2_IO_No()
        {
            return NativeMethods.LS450Coefficients_geto2_IO_No(_pLS450Coefficients);
        }

        /// <summary>
        /// Setters in every o2 family take the value as o2 and return nothing, so the caller cannot
        /// tell from here whether native code accepted it.
        /// </summary>
        public unsafe void seto2_IO_No(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_IO_No(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_IO_0()
        {
            return NativeMethods.LS450Coefficients_geto2_IO_0(_pLS450Coefficients);
        }

        public unsafe void seto2_IO_0(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_IO_0(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_IO_1()
        {
            return NativeMethods.LS450Coefficients_geto2_IO_1(_pLS450Coefficients);
        }

        public unsafe void seto2_IO_1(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_IO_1(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_IO_2()
        {
            return NativeMethods.LS450Coefficients_geto2_IO_2(_pLS450Coefficients);
        }

        public unsafe void seto2_IO_2(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_IO_2(_pLS450Coefficients, o2);
        }

        /// <summary>
        /// The K family follows the same No, 0, 1, 2 layout as IO, through its own native
        /// functions.
        /// </summary>
        public unsafe double geto2_K_No()
        {
            return NativeMethods.LS450Coefficients_geto2_K_No(_pLS450Coefficients);
        }

        public unsafe void seto2_K_No(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K_No(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K_0()
        {
            return NativeMethods.LS450Coefficients_geto2_K_0(_pLS450Coefficients);
        }

        public unsafe void seto2_K_0(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K_0(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K_1()
        {
            return NativeMethods.LS450Coefficients_geto2_K_1(_pLS450Coefficients);
        }

        public unsafe void seto2_K_1(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K_1(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K_2()
        {
            return NativeMethods.LS450Coefficients_geto2_K_2(_pLS450Coefficients);
        }

        public unsafe void seto2_K_2(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K_2(_pLS450Coefficients, o2);
        }

        /// <summary>
        /// K1 repeats the layout with its own native functions, so a K1 member and the K member
        /// with the same suffix are different calls.
        /// </summary>
        public unsafe double geto2_K1_No()
        {
            return NativeMethods.LS450Coefficients_geto2_K1_No(_pLS450Coefficients);
        }

        public unsafe void seto2_K1_No(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K1_No(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K1_0()
        {
            return NativeMethods.LS450Coefficients_geto2_K1_0(_pLS450Coefficients);
        }

        public unsafe void seto2_K1_0(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K1_0(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K1_1()
        {
            return NativeMethods.LS450Coefficients_geto2_K1_1(_pLS450Coefficients);
        }

        public unsafe void seto2_K1_1(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K1_1(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K1_2()
        {
            return NativeMethods.LS450Coefficients_geto2_K1_2(_pLS450Coefficients);
        }

        public unsafe void seto2_K1_2(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K1_2(_pLS450Coefficients, o2);
        }

        /// <summary>
        /// K2 completes the four families; its accessors also pass only the owned pointer and, for
        /// setters, the double.
        /// </summary>
        public unsafe double geto2_K2_No()
        {
            return NativeMethods.LS450Coefficients_geto2_K2_No(_pLS450Coefficients);
        }

        public unsafe void seto2_K2_No(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K2_No(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K2_0()
        {
            return NativeMethods.LS450Coefficients_geto2_K2_0(_pLS450Coefficients);
        }

        public unsafe void seto2_K2_0(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K2_0(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K2_1()
        {
            return NativeMethods.LS450Coefficients_geto2_K2_1(_pLS450Coefficients);
        }

        public unsafe void seto2_K2_1(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K2_1(_pLS450Coefficients, o2);
        }

        public unsafe double geto2_K2_2()
        {
            return NativeMethods.LS450Coefficients_geto2_K2_2(_pLS450Coefficients);
        }

        public unsafe void seto2_K2_2(double o2)
        {
            NativeMethods.LS450Coefficients_seto2_K2_2(_pLS450Coefficients, o2);
        }

        public void Dispose()
        {
            // Frees the native memory first, then tells the runtime not to finalize this object.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes only the wrapper's own block and clears the pointer, so a second Dispose finds
        /// null and returns.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pLS450Coefficients != null)
            {
                NativeMethods.operator_delete(_pLS450Coefficients);
                _pLS450Coefficients = null;
            }
        }
    }
}
