/*
 * Wraps a 1052-byte native SpectrumType that either constructor allocates and constructs, and the
 * pointer constructor fills through SpectrumType_Assign. The class offers one integer accessor.
 * Its getPointerToUnmanagedObject result is what CCoSpectrumTypeSelect passes to native code when
 * given a CCoSpectrumType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoSpectrumType : IDisposable
	{
		private unsafe SpectrumType* _pSpectrumType;

		public unsafe CCoSpectrumType(SpectrumType* pUnmanagedSpectrumType)
		{
			var constructed = false;
			_pSpectrumType = (SpectrumType*)Module1.@new(1052u);
			try
			{
				if (_pSpectrumType != null)
				{
					_pSpectrumType = Module1.SpectrumType_Construct(_pSpectrumType);
					constructed = true;
				}
				else
				{
					_pSpectrumType = null;
					constructed = true;
				}
			}
			finally
			{
				// Deletes the block only when Construct threw, so a failed construction does not
				// leak.
				if (!constructed)
				{
					Module1.delete(_pSpectrumType);
				}
			}
			Module1.SpectrumType_Assign(_pSpectrumType, pUnmanagedSpectrumType);
		}

		public unsafe CCoSpectrumType()
		{
			var constructed = false;
			_pSpectrumType = (SpectrumType*)Module1.@new(1052u);
			try
			{
				if (_pSpectrumType != null)
				{
					_pSpectrumType = Module1.SpectrumType_Construct(_pSpectrumType);
					constructed = true;
				}
				else
				{
					_pSpectrumType = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(_pSpectrumType);
				}
			}
		}

		public unsafe SpectrumType* getPointerToUnmanagedObject()
		{
			return _pSpectrumType;
		}

		/// <summary>
		/// The type is read as an int from the native object on every call.
		/// </summary>
		public unsafe int getType()
		{
			return Module1.SpectrumType_getType(_pSpectrumType);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (_pSpectrumType != null)
			{
				Module1.delete(_pSpectrumType);
				_pSpectrumType = null;
			}
		}
	}
}
