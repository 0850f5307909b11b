/*
 * Wraps an unmanaged LS450Coefficients object that holds a set of double values. There are two
 * temperature calibration constants and four o2 groups, IO, K, K1 and K2, each with a No value and
 * entries 0, 1 and 2. Every getter and setter pair forwards to the same native member, and the
 * wrapper adds no checks or conversions. Instances are passed by pointer to
 * NETLS450_Functions.setLS450Coefficients and setAllLS450Info, so they must stay undisposed while
 * those calls run.
 */
using System;
using OmniDriver;

namespace OmniDriver
{
    public partial class NETLS450Coefficients : IDisposable
    {

        unsafe private LS450Coefficients* _pLS450Coefficients;

        unsafe private static LS450Coefficients* allocateUnmanagedObject()
        {
            // On a null result no constructor runs. If LS450Coefficients_Constructor throws, the
            // block is deleted and the exception rethrown.
            LS450Coefficients* memory = (LS450Coefficients*)Native.@new(1552u);
            try
            {
                return memory != null ? memory->LS450Coefficients_Constructor() : null;
            }
            catch
            {
                Native.delete(memory);
                throw;
            }
        }

        unsafe public NETLS450Coefficients(LS450Coefficients* pUnmanagedLS450Coefficients)
        {
            _pLS450Coefficients = allocateUnmanagedObject();
            // The copy constructor is applied after default construction. The source pointer is
            // not stored by this wrapper and remains the caller's to free.
            _pLS450Coefficients->LS450Coefficients_copy_Constructor(pUnmanagedLS450Coefficients);
        }

        unsafe public NETLS450Coefficients()
        {
            _pLS450Coefficients = allocateUnmanagedObject();
        }

        /// <summary>
        /// Callers such as NETLS450_Functions receive this raw pointer. It stays owned by this
        /// wrapper and is deleted on Dispose.
        /// </summary>
        unsafe public LS450Coefficients* getPointerToUnmanagedObject()
        {
            return _pLS450Coefficients;
        }


        /// <summary>
        /// The temperature constants use the parameter name t and the o2 accessors use o2. Both are
        /// plain doubles passed through unchanged.
        /// </summary>
        unsafe public double getTemperatureCalibrationConstant1() { return _pLS450Coefficients->getTemperatureCalibrationConstant1(); }
        unsafe public void setTemperatureCalibrationConstant1(double t) { _pLS450Coefficients->setTemperatureCalibrationConstant1(t); }
        unsafe public double getTemperatureCalibrationConstant0() { return _pLS450Coefficients->getTemperatureCalibrationConstant0(); }
        unsafe public void setTemperatureCalibrationConstant0(double t) { _pLS450Coefficients->setTemperatureCalibrationConstant0(t); }
        /// <summary>
        /// Each o2 group follows the same layout: a No accessor pair, then pairs for indices 0, 1
        /// and 2.
        /// </summary>
        unsafe public double geto2_IO_No() { return _pLS450Coefficients->geto2_IO_No(); }
        unsafe public void seto2_IO_No(double o2) { _pLS450Coefficients->seto2_IO_No(o2); }
        unsafe public double geto2_IO_0() { return _pLS450Coefficients->geto2_IO_0(); }
        unsafe public void seto2_IO_0(double o2) { _pLS450Coefficients->seto2_IO_0(o2); }
        unsafe public double geto2_IO_1() { return _pLS450Coefficients->geto2_IO_1(); }
        unsafe public void seto2_IO_1(double o2) { _pLS450Coefficients->seto2_IO_1(o2); }
        unsafe public double geto2_IO_2() { return _pLS450Coefficients->geto2_IO_2(); }
        unsafe public void seto2_IO_2(double o2) { _pLS450Coefficients->seto2_IO_2(o2); }
        /// <summary>
        /// The K group mirrors IO: No first, then 0, 1 and 2, each a get/set double pair.
        /// </summary>
        unsafe public double geto2_K_No() { return _pLS450Coefficients->geto2_K_No(); }
        unsafe public void seto2_K_No(double o2) { _pLS450Coefficients->seto2_K_No(o2); }
        unsafe public double geto2_K_0() { return _pLS450Coefficients->geto2_K_0(); }
        unsafe public void seto2_K_0(double o2) { _pLS450Coefficients->seto2_K_0(o2); }
        unsafe public double geto2_K_1() { return _pLS450Coefficients->geto2_K_1(); }
        unsafe public void seto2_K_1(double o2) { _pLS450Coefficients->seto2_K_1(o2); }
        unsafe public double geto2_K_2() { return _pLS450Coefficients->geto2_K_2(); }
        unsafe public void seto2_K_2(double o2) { _pLS450Coefficients->seto2_K_2(o2); }
        unsafe public double geto2_K1_No() { return _pLS450Coefficients->geto2_K1_No(); }
        unsafe public void seto2_K1_No(double o2) { _pLS450Coefficients->seto2_K1_No(o2); }
        unsafe public double geto2_K1_0() { return _pLS450Coefficients->geto2_K1_0(); }
        unsafe public void seto2_K1_0(double o2) { _pLS450Coefficients->seto2_K1_0(o2); }
        unsafe public double geto2_K1_1() { return _pLS450Coefficients->geto2_K1_1(); }
        unsafe public void seto2_K1_1(double o2) { _pLS450Coefficients->seto2_K1_1(o2); }
        unsafe public double geto2_K1_2() { return _pLS450Coefficients->geto2_K1_2(); }
        unsafe public void seto2_K1_2(double o2) { _pLS450Coefficients->seto2_K1_2(o2); }
        unsafe public double geto2_K2_No() { return _pLS450Coefficients->geto2_K2_No(); }
        unsafe public void seto2_K2_No(double o2) { _pLS450Coefficients->seto2_K2_No(o2); }
        unsafe public double geto2_K2_0() { return _pLS450Coefficients->geto2_K2_0(); }
        unsafe public void seto2_K2_0(double o2) { _pLS450Coefficients->seto2_K2_0(o2); }
        unsafe public double geto2_K2_1() { return _pLS450Coefficients->geto2_K2_1(); }
        unsafe public void seto2_K2_1(double o2) { _pLS450Coefficients->seto2_K2_1(o2); }
        unsafe public double geto2_K2_2() { return _pLS450Coefficients->geto2_K2_2(); }
        unsafe public void seto2_K2_2(double o2) { _pLS450Coefficients->seto2_K2_2(o2); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // After the first Dispose the field is null, so repeat calls do nothing and the
            // forwarded accessors must not be used.
            if (_pLS450Coefficients != null)
            {
                Native.delete(_pLS450Coefficients);
                _pLS450Coefficients = null;
            }
        }

    }
}
