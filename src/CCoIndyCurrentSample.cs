/*
 * Wraps a 1036-byte native IndyCurrentSample using the same sequence as the other wrappers:
 * allocate with Module1.@new, construct in place, and, for the pointer constructor, pass the
 * caller's sample to IndyCurrentSample_Assign. The three read-only accessors return channel, raw
 * counts and milliamps straight from the native object on each call, with nothing cached. Dispose
 * deletes the owned block and nulls the field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoIndyCurrentSample : IDisposable
	{
		private unsafe IndyCurrentSample* _pIndyCurrentSample;

		public unsafe CCoIndyCurrentSample(IndyCurrentSample* pUnmanagedIndyCurrentSample)
		{
			var constructed = false;
			_pIndyCurrentSample = (IndyCurrentSample*)Module1.@new(1036u);
			try
			{
				if (_pIndyCurrentSample != null)
				{
					_pIndyCurrentSample = Module1.IndyCurrentSample_Construct(_pIndyCurrentSample);
					constructed = true;
				}
				else
				{
					_pIndyCurrentSample = null;
					constructed = true;
				}
			}
			finally
			{
				// Reached with constructed false only when Construct threw, so the allocation is
				// released before the exception propagates.
				if (!constructed)
				{
					Module1.delete(_pIndyCurrentSample);
				}
			}
			// The caller's pointer is only passed to Assign here and never stored, so the caller
			// keeps ownership of its own sample.
			Module1.IndyCurrentSample_Assign(_pIndyCurrentSample, pUnmanagedIndyCurrentSample);
		}

		public unsafe CCoIndyCurrentSample()
		{
			var constructed = false;
			_pIndyCurrentSample = (IndyCurrentSample*)Module1.@new(1036u);
			try
			{
				if (_pIndyCurrentSample != null)
				{
					_pIndyCurrentSample = Module1.IndyCurrentSample_Construct(_pIndyCurrentSample);
					constructed = true;
				}
				else
				{
					_pIndyCurrentSample = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(_pIndyCurrentSample);
				}
			}
		}

		public unsafe IndyCurrentSample* getPointerToUnmanagedObject()
		{
			return _pIndyCurrentSample;
		}

		public unsafe int getChannel()
		{
			return Module1.IndyCurrentSample_getChannel(_pIndyCurrentSample);
		}

		public unsafe int getCounts()
		{
			return Module1.IndyCurrentSample_getCounts(_pIndyCurrentSample);
		}

		/// <summary>
		/// Milliamps come back as a float, while channel and counts are ints.
		/// </summary>
		public unsafe float getMilliamps()
		{
			return Module1.IndyCurrentSample_getMilliamps(_pIndyCurrentSample);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (_pIndyCurrentSample != null)
			{
				Module1.delete(_pIndyCurrentSample);
				_pIndyCurrentSample = null;
			}
		}
	}
}
