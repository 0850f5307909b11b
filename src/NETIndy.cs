/*
 * Wraps an unmanaged Indy object for .NET, forwarding every call unchanged to one native object.
 * That object is created in the constructor, held through a single pointer and deleted in Dispose.
 * Apart from getNumberOfIndyModules, each method's first int is passed straight through, as is the
 * second where present, and the wrapper itself checks no ranges. Values come in several forms:
 * volts, milliamps and excitation voltage as float, raw counts and calibration values as int, and
 * enables as short.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETIndy : IDisposable
    {

        unsafe private OmniDriver.Indy* _pIndy;

        unsafe private static OmniDriver.Indy* allocateUnmanagedObject()
        {
            // The catch deletes the Native.@new block when the native Indy constructor throws,
            // then rethrows the original exception, so no half-built object is left allocated or
            // stored.
            OmniDriver.Indy* memory = (OmniDriver.Indy*)Native.@new(1152u);
            try
            {
                return memory != null ? memory->Indy_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETIndy(OmniDriver.Indy* pUnmanagedIndy)
        {
            _pIndy = allocateUnmanagedObject();
            // The caller's Indy is passed to the copy constructor but not kept, so this wrapper
            // frees only its own allocation.
            _pIndy->Indy_copy_Constructor(pUnmanagedIndy);
        }

        unsafe public NETIndy()
        {
            _pIndy = allocateUnmanagedObject();
        }

        unsafe public OmniDriver.Indy* getPointerToUnmanagedObject()
        {
            return _pIndy;
        }


        unsafe public int getNumberOfIndyModules() { return _pIndy->getNumberOfIndyModules(); }
        unsafe public int getNumberOfVoltageOutputs(int param0) { return _pIndy->getNumberOfVoltageOutputs(param0); }
        unsafe public int getNumberOfVoltageInputs(int param0) { return _pIndy->getNumberOfVoltageInputs(param0); }
        unsafe public int getNumberOfCurrentOutputs(int param0) { return _pIndy->getNumberOfCurrentOutputs(param0); }
        unsafe public int getNumberOfCurrentInputs(int param0) { return _pIndy->getNumberOfCurrentInputs(param0); }
        unsafe public int getNumberOfIndyGPIO(int param0) { return _pIndy->getNumberOfIndyGPIO(param0); }
        unsafe public int getVoltageOutputMaximumCounts(int param0, int param1) { return _pIndy->getVoltageOutputMaximumCounts(param0, param1); }
        unsafe public int getCurrentOutputMaximumCounts(int param0, int param1) { return _pIndy->getCurrentOutputMaximumCounts(param0, param1); }
        /// <summary>
        /// GPIO input values, output values and output enables each come back as one int, and each
        /// takes only the leading argument.
        /// </summary>
        unsafe public int getIndyGPIOInputValues(int param0) { return _pIndy->getIndyGPIOInputValues(param0); }
        unsafe public int getIndyGPIOOutputValues(int param0) { return _pIndy->getIndyGPIOOutputValues(param0); }
        unsafe public int getIndyGPIOOutputEnables(int param0) { return _pIndy->getIndyGPIOOutputEnables(param0); }
        unsafe public short getExcitationEnable(int param0, int param1) { return _pIndy->getExcitationEnable(param0, param1); }
        unsafe public float getExcitationVoltage(int param0, int param1) { return _pIndy->getExcitationVoltage(param0, param1); }
        unsafe public int getCurrentOutputCalibration4mA(int param0, int param1) { return _pIndy->getCurrentOutputCalibration4mA(param0, param1); }
        unsafe public int getCurrentOutputCalibration20mA(int param0, int param1) { return _pIndy->getCurrentOutputCalibration20mA(param0, param1); }
        /// <summary>
        /// Output can be set either as a float physical value (volts here, milliamps in
        /// setCurrentOutputMilliamps) or as raw int counts in the Counts variants. The wrapper does
        /// no conversion between the two.
        /// </summary>
        unsafe public void setVoltageOutputVolts(int param0, int param1, float param2) { _pIndy->setVoltageOutputVolts(param0, param1, param2); }
        unsafe public void setVoltageOutputCounts(int param0, int param1, int param2) { _pIndy->setVoltageOutputCounts(param0, param1, param2); }
        unsafe public void setCurrentOutputMilliamps(int param0, int param1, float param2) { _pIndy->setCurrentOutputMilliamps(param0, param1, param2); }
        unsafe public void setCurrentOutputCounts(int param0, int param1, int param2) { _pIndy->setCurrentOutputCounts(param0, param1, param2); }
        unsafe public void setIndyGPIOConfiguration(int param0, int param1, int param2, int param3) { _pIndy->setIndyGPIOConfiguration(param0, param1, param2, param3); }
        unsafe public void setIndyGPIOOutputValues(int param0, int param1, int param2) { _pIndy->setIndyGPIOOutputValues(param0, param1, param2); }
        unsafe public void setCurrentOutputEnable(int param0, int param1, short param2) { _pIndy->setCurrentOutputEnable(param0, param1, param2); }
        unsafe public void setExcitationVoltage(int param0, int param1, float param2) { _pIndy->setExcitationVoltage(param0, param1, param2); }
        unsafe public void setExcitationEnable(int param0, int param1, short param2) { _pIndy->setExcitationEnable(param0, param1, param2); }
        /// <summary>
        /// The 4 mA and 20 mA calibration setters take an int third argument, matching the int
        /// returned by the corresponding getters.
        /// </summary>
        unsafe public void setCurrentOutputCalibration4mA(int param0, int param1, int param2) { _pIndy->setCurrentOutputCalibration4mA(param0, param1, param2); }
        unsafe public void setCurrentOutputCalibration20mA(int param0, int param1, int param2) { _pIndy->setCurrentOutputCalibration20mA(param0, param1, param2); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // A second Dispose sees null and does nothing.
            if (_pIndy != null)
            {
                Native.delete(_pIndy);
                _pIndy = null;
            }
        }

    }
}
