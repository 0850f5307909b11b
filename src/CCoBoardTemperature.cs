/*
 * Wraps a native board-temperature object so managed code can read its temperature in Celsius.
 * Each instance allocates and constructs its own native object. The pointer constructor also hands
 * a caller's native object to the native assign function, while the parameterless one leaves the
 * object default-constructed. The temperature call and getPointerToUnmanagedObject use the same
 * held pointer, and Dispose frees it and sets it to null.
 */
using System;

namespace OmniDriver
{
    public partial class CCoBoardTemperature : System.IDisposable
    {
        /// <summary>
        /// Owned native object; it is null if allocation returned null, and again after Dispose.
        /// </summary>
        private unsafe BoardTemperature *_pBoardTemperature;

        public unsafe CCoBoardTemperature(BoardTemperature *pUnmanagedBoardTemperature)
        {
            BoardTemperature *pMemory = (BoardTemperature *)NativeMethods.operator_new(1024u);
            bool constructed = false;
            try
            {
                _pBoardTemperature = pMemory != null ? NativeMethods.BoardTemperature_BoardTemperature(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Only a throw from the native constructor leaves this false, so the raw block is
                // freed here instead of leaking; on success the field owns the block.
                if (!constructed)
                {
                    NativeMethods.operator_delete(pMemory);
                }
            }
            NativeMethods.BoardTemperature_assign(_pBoardTemperature, pUnmanagedBoardTemperature);
        }

        public unsafe CCoBoardTemperature()
        {
            BoardTemperature *pMemory = (BoardTemperature *)NativeMethods.operator_new(1024u);
            bool constructed = false;
            try
            {
                _pBoardTemperature = pMemory != null ? NativeMethods.BoardTemperature_BoardTemperature(pMemory) : null;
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

        public unsafe BoardTemperature* getPointerToUnmanagedObject()
        {
            return _pBoardTemperature;
        }

        public unsafe double getBoardTemperatureCelsius()
        {
            return NativeMethods.BoardTemperature_getBoardTemperatureCelsius(_pBoardTemperature);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pBoardTemperature != null)
            {
                NativeMethods.operator_delete(_pBoardTemperature);
                _pBoardTemperature = null;
            }
        }
    }
}
