using System;
namespace OmniDriver
{
    public unsafe partial class CCoSTSBench : System.IDisposable
    {
        unsafe private STSBench* _pSTSBench;
        unsafe public CCoSTSBench(STSBench* pUnmanagedSTSBench)
        {
            STSBench* t = (STSBench*)Module1.@new(1076u);
            STSBench* _pSTSBench;
            if (t != null)
            {
                _pSTSBench = Module1.STSBench(t);
            }
            else
            {
                _pSTSBench = null;
            }
            this._pSTSBench = _pSTSBench;

            Module1.STSBench_copy(_pSTSBench, pUnmanagedSTSBench);
        }

        public unsafe CCoSTSBench()
        {
            STSBench* t = (STSBench*)Module1.@new(1076u);
            STSBench* _pSTSBench;
            if (t != null)
            {
                _pSTSBench = Module1.STSBench(t);
            }
            else
            {
                _pSTSBench = null;
            }
            this._pSTSBench = _pSTSBench;
        }
        unsafe public STSBench* getPointerToUnmanagedObject()
        {
            return this._pSTSBench;
        }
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
            if (_pSTSBench != null)
            {
                Module1.delete(_pSTSBench);
                _pSTSBench = null;
            }
        }


    }
}
