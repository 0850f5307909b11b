/*
 * Holds an owned native STSBench object behind a disposable wrapper. Constructors create a new
 * native instance, optionally copying an existing one into it, and isDefined forwards a query to
 * Module1 with the held pointer.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoSTSBench : System.IDisposable
    {
        unsafe private STSBench* _pSTSBench;
        unsafe public CCoSTSBench(STSBench* pUnmanagedSTSBench)
        {
            // Passes 1076u to Module1.@new and runs the STSBench constructor only on a non-null
            // result.
            STSBench* pMemory = (STSBench*)Module1.@new(1076u);
            if (pMemory != null)
            {
                _pSTSBench = Module1.STSBench(pMemory);
            }
            else
            {
                _pSTSBench = null;
            }

            Module1.STSBench_copy(_pSTSBench, pUnmanagedSTSBench);
        }

        public unsafe CCoSTSBench()
        {
            STSBench* pMemory = (STSBench*)Module1.@new(1076u);
            if (pMemory != null)
            {
                _pSTSBench = Module1.STSBench(pMemory);
            }
            else
            {
                _pSTSBench = null;
            }
        }
        unsafe public STSBench* getPointerToUnmanagedObject()
        {
            return this._pSTSBench;
        }
        /// <summary>
        /// Returns Module1's short result unchanged; the wrapper adds no conversion to bool.
        /// </summary>
        unsafe public short isDefined()
        {
            return Module1.isDefined(this._pSTSBench);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // Guarding on null makes a second Dispose skip the delete.
            if (_pSTSBench != null)
            {
                Module1.delete(_pSTSBench);
                _pSTSBench = null;
            }
        }


    }
}
