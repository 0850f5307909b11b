/*
 * Holds a native ExternalTemperature block of 1024 bytes that either constructor allocates and
 * constructs in place. The pointer-taking constructor also passes the block and the caller's
 * record to ExternalTemperature_Assign. The class exposes one reading, the Celsius temperature,
 * which is fetched from native code on every call. Dispose deletes the block once and nulls the
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoExternalTemperature : IDisposable
	{
		private unsafe ExternalTemperature* _pExternalTemperature;

		public unsafe CCoExternalTemperature(ExternalTemperature* pUnmanagedExternalTemperature)
		{
			var constructed = false;
			_pExternalTemperature = (ExternalTemperature*)Module1.@new(1024u);
			try
			{
				if (_pExternalTemperature != null)
				{
					_pExternalTemperature = Module1.ExternalTemperature_Construct(_pExternalTemperature);
					constructed = true;
				}
				else
				{
					_pExternalTemperature = null;
					constructed = true;
				}
			}
			finally
			{
				// Deletes the block only when Construct threw, so a failed construction does not
				// leak the allocation.
				if (!constructed)
				{
					Module1.delete(_pExternalTemperature);
				}
			}
			Module1.ExternalTemperature_Assign(_pExternalTemperature, pUnmanagedExternalTemperature);
		}

		public unsafe CCoExternalTemperature()
		{
			var constructed = false;
			_pExternalTemperature = (ExternalTemperature*)Module1.@new(1024u);
			try
			{
				if (_pExternalTemperature != null)
				{
					_pExternalTemperature = Module1.ExternalTemperature_Construct(_pExternalTemperature);
					constructed = true;
				}
				else
				{
					_pExternalTemperature = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(_pExternalTemperature);
				}
			}
		}

		/// <summary>
		/// The pointer stays owned by this wrapper and is invalid after Dispose.
		/// </summary>
		public unsafe ExternalTemperature* getPointerToUnmanagedObject()
		{
			return _pExternalTemperature;
		}

		public unsafe double getExternalTemperatureCelsius()
		{
			return Module1.ExternalTemperature_getExternalTemperatureCelsius(_pExternalTemperature);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (_pExternalTemperature != null)
			{
				Module1.delete(_pExternalTemperature);
				_pExternalTemperature = null;
			}
		}
	}
}
