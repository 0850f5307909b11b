/*
 * Owns one natively allocated BoardTemperature object and forwards a single temperature reading to
 * it; a constructor builds the object on NativeHeap, the pointer overload also hands an existing
 * object to assign, and Dispose releases the block.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class NETBoardTemperature : IDisposable
    {
        private unsafe BoardTemperature *_pBoardTemperature;

        /// <summary>
        /// Only the block allocated here is stored and later released; pUnmanagedBoardTemperature
        /// is passed to assign and not kept.
        /// </summary>
        public unsafe NETBoardTemperature(BoardTemperature *pUnmanagedBoardTemperature)
        {
            BoardTemperature *pMemory = (BoardTemperature *)NativeHeap.allocate(1024u);
            bool constructed = false;
            BoardTemperature *pBoardTemperature;
            try
            {
                // A null allocation yields a null pointer without calling construct; a throwing
                // construct leaves constructed false, so the finally block releases pMemory.
                pBoardTemperature = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pBoardTemperature = pBoardTemperature;
            _pBoardTemperature->assign(pUnmanagedBoardTemperature);
        }

        public unsafe NETBoardTemperature()
        {
            BoardTemperature *pMemory = (BoardTemperature *)NativeHeap.allocate(1024u);
            bool constructed = false;
            BoardTemperature *pBoardTemperature;
            try
            {
                pBoardTemperature = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pBoardTemperature = pBoardTemperature;
        }

        public unsafe BoardTemperature* getPointerToUnmanagedObject()
        {
            return _pBoardTemperature;
        }

        /// <summary>
        /// The value comes from the native object on every call; nothing is cached here.
        /// </summary>
        public unsafe double getBoardTemperatureCelsius()
        {
            return (_pBoardTemperature->getBoardTemperatureCelsius() );
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Makes a second Dispose call do nothing.
            if (_pBoardTemperature != null)
            {
                NativeHeap.release(_pBoardTemperature);
                _pBoardTemperature = null;
            }
        }
    }
}
