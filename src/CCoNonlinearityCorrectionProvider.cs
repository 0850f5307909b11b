/*
 * Owns a native NonlinearityCorrectionProvider through a disposable wrapper whose only service is
 * exposing the pointer to other native calls. The parameterless constructor makes a freshly
 * constructed instance, while the pointer constructor also copies the given instance into the new
 * one.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoNonlinearityCorrectionProvider : System.IDisposable
    {
        /// <summary>
        /// Null when Module1.@new returned null or after Dispose has run.
        /// </summary>
        unsafe private NonlinearityCorrectionProvider* _pNonlinearityCorrectionProvider;
        unsafe public CCoNonlinearityCorrectionProvider(NonlinearityCorrectionProvider* pUnmanagedNonlinearityCorrectionProvider)
        {
            // Passes 1044u to Module1.@new and constructs only on a non-null result.
            NonlinearityCorrectionProvider* pMemory = (NonlinearityCorrectionProvider*)Module1.@new(1044u);
            if (pMemory != null)
            {
                _pNonlinearityCorrectionProvider = Module1.NonlinearityCorrectionProvider(pMemory);
            }
            else
            {
                _pNonlinearityCorrectionProvider = null;
            }

            Module1.NonlinearityCorrectionProvider_copy(_pNonlinearityCorrectionProvider, pUnmanagedNonlinearityCorrectionProvider);
        }

        public unsafe CCoNonlinearityCorrectionProvider()
        {
            NonlinearityCorrectionProvider* pMemory = (NonlinearityCorrectionProvider*)Module1.@new(1044u);
            if (pMemory != null)
            {
                _pNonlinearityCorrectionProvider = Module1.NonlinearityCorrectionProvider(pMemory);
            }
            else
            {
                _pNonlinearityCorrectionProvider = null;
            }
        }
        /// <summary>
        /// The wrapper keeps ownership: Dispose hands the pointer returned here to Module1.delete.
        /// </summary>
        unsafe public NonlinearityCorrectionProvider* getPointerToUnmanagedObject()
        {
            return this._pNonlinearityCorrectionProvider;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call finds the field null and skips the delete.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pNonlinearityCorrectionProvider != null)
            {
                Module1.delete(_pNonlinearityCorrectionProvider);
                _pNonlinearityCorrectionProvider = null;
            }
        }


    }
}
