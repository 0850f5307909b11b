/*
 * Wraps an owned native StrayLightCorrection object whose stray-light value is read and written
 * through Module1 by an integer argument. Both constructors make a new native instance, and the
 * pointer constructor copies the caller's instance into it before any accessor is used.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoStrayLightCorrection : System.IDisposable
    {
        unsafe private StrayLightCorrection* _pStrayLightCorrection;
        unsafe public CCoStrayLightCorrection(StrayLightCorrection* pUnmanagedStrayLightCorrection)
        {
            // Passes 1044u to Module1.@new and constructs only on a non-null result.
            StrayLightCorrection* pMemory = (StrayLightCorrection*)Module1.@new(1044u);
            if (pMemory != null)
            {
                _pStrayLightCorrection = Module1.StrayLightCorrection(pMemory);
            }
            else
            {
                _pStrayLightCorrection = null;
            }

            Module1.StrayLightCorrection_copy(_pStrayLightCorrection, pUnmanagedStrayLightCorrection);
        }

        public unsafe CCoStrayLightCorrection()
        {
            StrayLightCorrection* pMemory = (StrayLightCorrection*)Module1.@new(1044u);
            if (pMemory != null)
            {
                _pStrayLightCorrection = Module1.StrayLightCorrection(pMemory);
            }
            else
            {
                _pStrayLightCorrection = null;
            }
        }
        unsafe public StrayLightCorrection* getPointerToUnmanagedObject()
        {
            return this._pStrayLightCorrection;
        }
        /// <summary>
        /// param0 selects what Module1 reads; this method passes it through without checking it.
        /// </summary>
        unsafe public double getStrayLight(int param0)
        {
            return Module1.getStrayLight(this._pStrayLightCorrection, param0);
        }
        /// <summary>
        /// Note the order: the double value comes first and the integer second.
        /// </summary>
        unsafe public void setStrayLight(double param0, int param1)
        {
            Module1.setStrayLight(this._pStrayLightCorrection, param0, param1);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The null check makes repeated Dispose calls skip the delete.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pStrayLightCorrection != null)
            {
                Module1.delete(_pStrayLightCorrection);
                _pStrayLightCorrection = null;
            }
        }


    }
}
