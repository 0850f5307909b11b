/*
 * Wraps a 1032-byte native SpectrumTypeSelect that either constructor allocates and constructs,
 * and the pointer constructor fills through SpectrumTypeSelect_Assign. Its two setSpectrumType
 * overloads forward either a CCoSpectrumType's raw pointer or a plain int to
 * SpectrumTypeSelect_setSpectrumType. Dispose deletes the owned block and nulls the field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoSpectrumTypeSelect : IDisposable
	{
		private unsafe SpectrumTypeSelect* _pSpectrumTypeSelect;

		public unsafe CCoSpectrumTypeSelect(SpectrumTypeSelect* pUnmanagedSpectrumTypeSelect)
		{
			var constructed = false;
			_pSpectrumTypeSelect = (SpectrumTypeSelect*)Module1.@new(1032u);
			try
			{
				if (_pSpectrumTypeSelect != null)
				{
					_pSpectrumTypeSelect = Module1.SpectrumTypeSelect_Construct(_pSpectrumTypeSelect);
					constructed = true;
				}
				else
				{
					_pSpectrumTypeSelect = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					// Runs only when Construct threw, freeing the block before the exception
					// leaves the constructor.
					Module1.delete(_pSpectrumTypeSelect);
				}
			}
			Module1.SpectrumTypeSelect_Assign(_pSpectrumTypeSelect, pUnmanagedSpectrumTypeSelect);
		}

		public unsafe CCoSpectrumTypeSelect()
		{
			var constructed = false;
			_pSpectrumTypeSelect = (SpectrumTypeSelect*)Module1.@new(1032u);
			try
			{
				if (_pSpectrumTypeSelect != null)
				{
					_pSpectrumTypeSelect = Module1.SpectrumTypeSelect_Construct(_pSpectrumTypeSelect);
					constructed = true;
				}
				else
				{
					_pSpectrumTypeSelect = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(_pSpectrumTypeSelect);
				}
			}
		}

		public unsafe SpectrumTypeSelect* getPointerToUnmanagedObject()
		{
			return _pSpectrumTypeSelect;
		}

		public unsafe void setSpectrumType(CCoSpectrumType param0)
		{
			// param0 must be non-null, or the call throws NullReferenceException. It must also not
			// be disposed yet, because a disposed wrapper hands over a null pointer.
			Module1.SpectrumTypeSelect_setSpectrumType(_pSpectrumTypeSelect, param0.getPointerToUnmanagedObject());
		}

		public unsafe void setSpectrumType(int param0)
		{
			// This overload takes the type as a plain int, for callers that hold no
			// CCoSpectrumType wrapper.
			Module1.SpectrumTypeSelect_setSpectrumType(_pSpectrumTypeSelect, param0);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (_pSpectrumTypeSelect != null)
			{
				Module1.delete(_pSpectrumTypeSelect);
				_pSpectrumTypeSelect = null;
			}
		}
	}
}
