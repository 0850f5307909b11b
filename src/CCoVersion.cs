/*
 * Provides an owned, disposable managed handle to a native Version object, either freshly
 * constructed or copied from an existing native instance. Other code reaches it through
 * getPointerToUnmanagedObject.
 */
using System;
namespace OmniDriver
{
    public unsafe partial class CCoVersion : System.IDisposable
    {
        unsafe private Version* _pVersion;
        unsafe public CCoVersion(Version* pUnmanagedVersion)
        {
            // Passes 1036u to Module1.@new and constructs only on a non-null result.
            Version* pMemory = (Version*)Module1.@new(1036u);
            if (pMemory != null)
            {
                _pVersion = Module1.Version(pMemory);
            }
            else
            {
                _pVersion = null;
            }

            Module1.Version_copy(_pVersion, pUnmanagedVersion);
        }

        public unsafe CCoVersion()
        {
            Version* pMemory = (Version*)Module1.@new(1036u);
            if (pMemory != null)
            {
                _pVersion = Module1.Version(pMemory);
            }
            else
            {
                _pVersion = null;
            }
        }
        unsafe public Version* getPointerToUnmanagedObject()
        {
            return this._pVersion;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first call deletes and nulls; later calls find null and skip.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pVersion != null)
            {
                Module1.delete(_pVersion);
                _pVersion = null;
            }
        }


    }
}
