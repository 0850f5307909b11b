/*
 * Wraps a 1036-byte native IndyVoltageSample: each constructor allocates and constructs the block,
 * and the pointer constructor also passes the caller's sample to IndyVoltageSample_Assign. The
 * getters read counts, volts and channel from the native object on every call. Dispose deletes the
 * block and nulls the field, after which these getters must not be used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoIndyVoltageSample : IDisposable
	{
		private unsafe IndyVoltageSample* _pIndyVoltageSample;

		public unsafe CCoIndyVoltageSample(IndyVoltageSample* pUnmanagedIndyVoltageSample)
		{
			var constructed = false;
			_pIndyVoltageSample = (IndyVoltageSample*)Module1.@new(1036u);
			try
			{
				if (_pIndyVoltageSample != null)
				{
					_pIndyVoltageSample = Module1.IndyVoltageSample_Construct(_pIndyVoltageSample);
					constructed = true;
				}
				else
				{
					_pIndyVoltageSample = null;
					constructed = true;
				}
			}
			finally
			{
				// The block is deleted here only if Construct threw, so a failed construction
				// leaks nothing.
				if (!constructed)
				{
					Module1.delete(_pIndyVoltageSample);
				}
			}
			// Assign runs only after construction has finished; the argument pointer is not kept.
			Module1.IndyVoltageSample_Assign(_pIndyVoltageSample, pUnmanagedIndyVoltageSample);
		}

		public unsafe CCoIndyVoltageSample()
		{
			var constructed = false;
			_pIndyVoltageSample = (IndyVoltageSample*)Module1.@new(1036u);
			try
			{
				if (_pIndyVoltageSample != null)
				{
					_pIndyVoltageSample = Module1.IndyVoltageSample_Construct(_pIndyVoltageSample);
					constructed = true;
				}
				else
				{
					_pIndyVoltageSample = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(_pIndyVoltageSample);
				}
			}
		}

		public unsafe IndyVoltageSample* getPointerToUnmanagedObject()
		{
			return _pIndyVoltageSample;
		}

		public unsafe int getCounts()
		{
			return Module1.IndyVoltageSample_getCounts(_pIndyVoltageSample);
		}

		/// <summary>
		/// Volts are returned as a float, while counts and channel are ints.
		/// </summary>
		public unsafe float getVolts()
		{
			return Module1.IndyVoltageSample_getVolts(_pIndyVoltageSample);
		}

		public unsafe int getChannel()
		{
			return Module1.IndyVoltageSample_getChannel(_pIndyVoltageSample);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (_pIndyVoltageSample != null)
			{
				Module1.delete(_pIndyVoltageSample);
				_pIndyVoltageSample = null;
			}
		}
	}
}
