/*
 * Controls a native UV_VIS_LightSource object through a disposable wrapper that owns its own
 * instance. Lamp on/off switches, visible and UV intensity setters and getters, intensity limits
 * and POT value setting each forward the held pointer and arguments to the matching Module1
 * function. On/off states and intensities travel as short values, while the three limit queries
 * return int. Nothing is stored on the managed side, so every getter reads through Module1 on each
 * call.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoUV_VIS_LightSource : System.IDisposable
    {
        /// <summary>
        /// Null when allocation returned null or after Dispose; every method then passes null to
        /// Module1.
        /// </summary>
        unsafe private UV_VIS_LightSource* _pUV_VIS_LightSource;
        unsafe public CCoUV_VIS_LightSource(UV_VIS_LightSource* pUnmanagedUV_VIS_LightSource)
        {
            // Passes 1076u to Module1.@new and initialises only a non-null result.
            UV_VIS_LightSource* pMemory = (UV_VIS_LightSource*)Module1.@new(1076u);
            if (pMemory != null)
            {
                _pUV_VIS_LightSource = Module1.UV_VIS_LightSource(pMemory);
            }
            else
            {
                _pUV_VIS_LightSource = null;
            }

            Module1.UV_VIS_LightSource_copy(_pUV_VIS_LightSource, pUnmanagedUV_VIS_LightSource);
        }

        public unsafe CCoUV_VIS_LightSource()
        {
            UV_VIS_LightSource* pMemory = (UV_VIS_LightSource*)Module1.@new(1076u);
            if (pMemory != null)
            {
                _pUV_VIS_LightSource = Module1.UV_VIS_LightSource(pMemory);
            }
            else
            {
                _pUV_VIS_LightSource = null;
            }
        }
        unsafe public UV_VIS_LightSource* getPointerToUnmanagedObject()
        {
            return this._pUV_VIS_LightSource;
        }
        /// <summary>
        /// Takes no arguments; the values applied come from Module1, not from the caller.
        /// </summary>
        unsafe public void setPowerUpPOTValues()
        {
            Module1.setPowerUpPOTValues(this._pUV_VIS_LightSource);
        }
        /// <summary>
        /// Both ints are forwarded without validation in this class.
        /// </summary>
        unsafe public void setPOTValue(int param0, int param1)
        {
            Module1.setPOTValue(this._pUV_VIS_LightSource, param0, param1);
        }
        unsafe public void setLampOn(short param0)
        {
            Module1.setLampOn(this._pUV_VIS_LightSource, param0);
        }
        unsafe public short isLampOn()
        {
            return Module1.isLampOn(this._pUV_VIS_LightSource);
        }
        unsafe public void setVisLampOn(short param0)
        {
            Module1.setVisLampOn(this._pUV_VIS_LightSource, param0);
        }
        unsafe public short isVisLampOn()
        {
            return Module1.isVisLampOn(this._pUV_VIS_LightSource);
        }
        /// <summary>
        /// The short is forwarded unchanged; the int limits from getLampIntensityMinimum and
        /// getLampIntensityMaximum are not consulted here.
        /// </summary>
        unsafe public void setVisLampIntensity(short param0)
        {
            Module1.setVisLampIntensity(this._pUV_VIS_LightSource, param0);
        }
        unsafe public short getVisLampIntensity()
        {
            return Module1.getVisLampIntensity(this._pUV_VIS_LightSource);
        }
        unsafe public void setUVLampIntensity(short param0)
        {
            Module1.setUVLampIntensity(this._pUV_VIS_LightSource, param0);
        }
        unsafe public short getUVLampIntensity()
        {
            return Module1.getUVLampIntensity(this._pUV_VIS_LightSource);
        }
        unsafe public int getLampIntensityMinimum()
        {
            return Module1.getLampIntensityMinimum(this._pUV_VIS_LightSource);
        }
        unsafe public int getLampIntensityMaximum()
        {
            return Module1.getLampIntensityMaximum(this._pUV_VIS_LightSource);
        }
        unsafe public int getLampIntensityIncrement()
        {
            return Module1.getLampIntensityIncrement(this._pUV_VIS_LightSource);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes once and nulls the field, so later Dispose calls do nothing.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pUV_VIS_LightSource != null)
            {
                Module1.delete(_pUV_VIS_LightSource);
                _pUV_VIS_LightSource = null;
            }
        }


    }
}
