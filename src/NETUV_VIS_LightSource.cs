/*
 * Controls a native UV and visible light-source object kept in 1076 bytes of unmanaged memory from
 * AllocHGlobal. Both constructors run construct on that block, and the pointer-taking constructor
 * then calls copy with the supplied native object. The lamp switches, intensities, potentiometer
 * calls and intensity limits all forward their arguments and results unchanged, with on/off flags
 * carried as short. Dispose frees the block and nulls the pointer, so these calls are valid only
 * before it.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniDriver
{
    public partial class NETUV_VIS_LightSource : IDisposable
    {
        /// <summary>
        /// Owned native pointer shared by every forwarding method; null after Dispose.
        /// </summary>
        unsafe private OmniDriver.UV_VIS_LightSource* _pUV_VIS_LightSource;

        unsafe public NETUV_VIS_LightSource(UV_VIS_LightSource* pUnmanagedUV_VIS_LightSource)
        {
            UV_VIS_LightSource* pMemory = (UV_VIS_LightSource*)Marshal.AllocHGlobal(1076).ToPointer();
            bool constructed = false;
            // A throw from construct leaves constructed false, and the finally block frees the
            // allocation so it is not lost.
            try
            {
                if (pMemory != null)
                {
                    _pUV_VIS_LightSource = pMemory->construct();
                }
                else
                {
                    _pUV_VIS_LightSource = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
            // Runs only once construct has returned, so copy always acts on a constructed object.
            _pUV_VIS_LightSource->copy(pUnmanagedUV_VIS_LightSource);
        }

        unsafe public NETUV_VIS_LightSource()
        {
            UV_VIS_LightSource* pMemory = (UV_VIS_LightSource*)Marshal.AllocHGlobal(1076).ToPointer();
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    _pUV_VIS_LightSource = pMemory->construct();
                }
                else
                {
                    _pUV_VIS_LightSource = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal(new IntPtr(pMemory));
                }
            }
        }

        // GetPointerToUnmanagedObject
        unsafe public OmniDriver.UV_VIS_LightSource* getPointerToUnmanagedObject()
        {
            // The pointer remains owned by this wrapper and reads null once Dispose has run.
            return _pUV_VIS_LightSource;
        }

        unsafe public void setPowerUpPOTValues()
        {
            _pUV_VIS_LightSource->setPowerUpPOTValues();
        }

        unsafe public void setPOTValue(int param0, int param1)
        {
            // Both ints are passed to the native setPOTValue in the same order they were given.
            _pUV_VIS_LightSource->setPOTValue(param0, param1);
        }

        unsafe public void setLampOn(short param0)
        {
            // The flag travels as a short with no bool conversion, and isLampOn returns the native
            // short the same way.
            _pUV_VIS_LightSource->setLampOn(param0);
        }

        unsafe public short isLampOn()
        {
            return _pUV_VIS_LightSource->isLampOn();
        }

        unsafe public void setVisLampOn(short param0)
        {
            _pUV_VIS_LightSource->setVisLampOn(param0);
        }

        unsafe public short isVisLampOn()
        {
            return _pUV_VIS_LightSource->isVisLampOn();
        }

        unsafe public void setVisLampIntensity(short param0)
        {
            // Intensities are set as short but the limits below come back as int, so a limit above
            // 32767 cannot be passed here without a cast.
            _pUV_VIS_LightSource->setVisLampIntensity(param0);
        }

        unsafe public short getVisLampIntensity()
        {
            return _pUV_VIS_LightSource->getVisLampIntensity();
        }

        unsafe public void setUVLampIntensity(short param0)
        {
            _pUV_VIS_LightSource->setUVLampIntensity(param0);
        }

        unsafe public short getUVLampIntensity()
        {
            return _pUV_VIS_LightSource->getUVLampIntensity();
        }

        unsafe public int getLampIntensityMinimum()
        {
            // The minimum, maximum and increment values are read from the native object each time
            // and are not used here to check the intensity setters.
            return _pUV_VIS_LightSource->getLampIntensityMinimum();
        }

        unsafe public int getLampIntensityMaximum()
        {
            return _pUV_VIS_LightSource->getLampIntensityMaximum();
        }

        unsafe public int getLampIntensityIncrement()
        {
            return _pUV_VIS_LightSource->getLampIntensityIncrement();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pUV_VIS_LightSource != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_pUV_VIS_LightSource));
                // Clearing the field makes a repeated Dispose do nothing.
                _pUV_VIS_LightSource = null;
            }
        }
    }
}
