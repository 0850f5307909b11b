/*
 * Wraps a native Indy object with getters and setters for voltage and current outputs, GPIO,
 * excitation and current-output calibration. Most methods take one or two leading int parameters,
 * param0 and then param1, and setters add a value after them. The managed side validates none of
 * these and keeps no state besides the owned pointer. Output levels can be set either as float
 * physical values or as int counts, each through its own native function. The object is built in
 * the constructor and deleted in Dispose.
 */
using System;

namespace OmniDriver
{
    public partial class CCoIndy : System.IDisposable
    {
        /// <summary>
        /// Owned native pointer, passed first to every native call; null after Dispose.
        /// </summary>
        private unsafe Indy *_pIndy;

        public unsafe CCoIndy(Indy *pUnmanagedIndy)
        {
            // Both constructors request the same block size, which must hold the object the native
            // constructor builds.
            Indy *pMemory = (Indy *)NativeMethods.operator_new(1152u);
            bool constructed = false;
            try
            {
                _pIndy = pMemory != null ? NativeMethods.Indy_Indy(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            // Runs only after construction has succeeded; the caller's object is passed to native
            // assign and never freed here.
            NativeMethods.Indy_assign(_pIndy, pUnmanagedIndy);
        }

        public unsafe CCoIndy()
        {
            Indy *pMemory = (Indy *)NativeMethods.operator_new(1152u);
            bool constructed = false;
            try
            {
                _pIndy = pMemory != null ? NativeMethods.Indy_Indy(pMemory) : null;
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

        public unsafe Indy* getPointerToUnmanagedObject()
        {
            return _pIndy;
        }

        /// <summary>
        /// Queried from native code on each call; nothing here caches the result or uses it to
        /// bound param0 in other methods.
        /// </summary>
        public unsafe int getNumberOfIndyModules()
        {
            return NativeMethods.Indy_getNumberOfIndyModules(_pIndy);
        }

        public unsafe int getNumberOfVoltageOutputs(int param0)
        {
            return NativeMethods.Indy_getNumberOfVoltageOutputs(_pIndy, param0);
        }

        public unsafe int getNumberOfVoltageInputs(int param0)
        {
            return NativeMethods.Indy_getNumberOfVoltageInputs(_pIndy, param0);
        }

        public unsafe int getNumberOfCurrentOutputs(int param0)
        {
            return NativeMethods.Indy_getNumberOfCurrentOutputs(_pIndy, param0);
        }

        public unsafe int getNumberOfCurrentInputs(int param0)
        {
            return NativeMethods.Indy_getNumberOfCurrentInputs(_pIndy, param0);
        }

        public unsafe int getNumberOfIndyGPIO(int param0)
        {
            return NativeMethods.Indy_getNumberOfIndyGPIO(_pIndy, param0);
        }

        /// <summary>
        /// Maximum counts come back as int; on the managed side, setVoltageOutputCounts and
        /// setCurrentOutputCounts do not check against them.
        /// </summary>
        public unsafe int getVoltageOutputMaximumCounts(int param0, int param1)
        {
            return NativeMethods.Indy_getVoltageOutputMaximumCounts(_pIndy, param0, param1);
        }

        public unsafe int getCurrentOutputMaximumCounts(int param0, int param1)
        {
            return NativeMethods.Indy_getCurrentOutputMaximumCounts(_pIndy, param0, param1);
        }

        /// <summary>
        /// Each of the three GPIO getters takes only param0 and returns an int from its own native
        /// function.
        /// </summary>
        public unsafe int getIndyGPIOInputValues(int param0)
        {
            return NativeMethods.Indy_getIndyGPIOInputValues(_pIndy, param0);
        }

        public unsafe int getIndyGPIOOutputValues(int param0)
        {
            return NativeMethods.Indy_getIndyGPIOOutputValues(_pIndy, param0);
        }

        public unsafe int getIndyGPIOOutputEnables(int param0)
        {
            return NativeMethods.Indy_getIndyGPIOOutputEnables(_pIndy, param0);
        }

        /// <summary>
        /// Returned as a short, as native code gives it, not as bool.
        /// </summary>
        public unsafe short getExcitationEnable(int param0, int param1)
        {
            return NativeMethods.Indy_getExcitationEnable(_pIndy, param0, param1);
        }

        /// <summary>
        /// Excitation voltage crosses as float, not double, as do the values for the volt and
        /// milliamp setters.
        /// </summary>
        public unsafe float getExcitationVoltage(int param0, int param1)
        {
            return NativeMethods.Indy_getExcitationVoltage(_pIndy, param0, param1);
        }

        public unsafe int getCurrentOutputCalibration4mA(int param0, int param1)
        {
            return NativeMethods.Indy_getCurrentOutputCalibration4mA(_pIndy, param0, param1);
        }

        public unsafe int getCurrentOutputCalibration20mA(int param0, int param1)
        {
            return NativeMethods.Indy_getCurrentOutputCalibration20mA(_pIndy, param0, param1);
        }

        /// <summary>
        /// Same leading arguments as setVoltageOutputCounts, but it takes a float value and calls a
        /// different native function; the wrapper does no conversion between the two.
        /// </summary>
        public unsafe void setVoltageOutputVolts(int param0, int param1, float param2)
        {
            NativeMethods.Indy_setVoltageOutputVolts(_pIndy, param0, param1, param2);
        }

        public unsafe void setVoltageOutputCounts(int param0, int param1, int param2)
        {
            NativeMethods.Indy_setVoltageOutputCounts(_pIndy, param0, param1, param2);
        }

        /// <summary>
        /// Milliamps go in as float; setCurrentOutputCounts is the raw-count counterpart.
        /// </summary>
        public unsafe void setCurrentOutputMilliamps(int param0, int param1, float param2)
        {
            NativeMethods.Indy_setCurrentOutputMilliamps(_pIndy, param0, param1, param2);
        }

        public unsafe void setCurrentOutputCounts(int param0, int param1, int param2)
        {
            NativeMethods.Indy_setCurrentOutputCounts(_pIndy, param0, param1, param2);
        }

        /// <summary>
        /// Passes four ints to native code in order; it is the only method here with three
        /// parameters after param0.
        /// </summary>
        public unsafe void setIndyGPIOConfiguration(int param0, int param1, int param2, int param3)
        {
            NativeMethods.Indy_setIndyGPIOConfiguration(_pIndy, param0, param1, param2, param3);
        }

        public unsafe void setIndyGPIOOutputValues(int param0, int param1, int param2)
        {
            NativeMethods.Indy_setIndyGPIOOutputValues(_pIndy, param0, param1, param2);
        }

        /// <summary>
        /// Enable flags travel as short values, unchanged.
        /// </summary>
        public unsafe void setCurrentOutputEnable(int param0, int param1, short param2)
        {
            NativeMethods.Indy_setCurrentOutputEnable(_pIndy, param0, param1, param2);
        }

        public unsafe void setExcitationVoltage(int param0, int param1, float param2)
        {
            NativeMethods.Indy_setExcitationVoltage(_pIndy, param0, param1, param2);
        }

        public unsafe void setExcitationEnable(int param0, int param1, short param2)
        {
            NativeMethods.Indy_setExcitationEnable(_pIndy, param0, param1, param2);
        }

        /// <summary>
        /// Calibration setters take an int, matching the int returned by the calibration getters.
        /// </summary>
        public unsafe void setCurrentOutputCalibration4mA(int param0, int param1, int param2)
        {
            NativeMethods.Indy_setCurrentOutputCalibration4mA(_pIndy, param0, param1, param2);
        }

        public unsafe void setCurrentOutputCalibration20mA(int param0, int param1, int param2)
        {
            NativeMethods.Indy_setCurrentOutputCalibration20mA(_pIndy, param0, param1, param2);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Repeated Dispose calls find null and do nothing.
            if (_pIndy != null)
            {
                NativeMethods.operator_delete(_pIndy);
                _pIndy = null;
            }
        }
    }
}
