/*
 * Wraps a native Coefficients record in a disposable managed object, and each accessor forwards to
 * the Module1 function of the matching name with the held pointer. Both constructors allocate a
 * 1284-byte native block with Module1.@new and run Coefficients_Construct on it. The
 * pointer-taking constructor then hands that block and the caller's record to Coefficients_Assign.
 * The caller's pointer is never stored, so the wrapper deletes only the block it allocated itself.
 * Dispose deletes that block and nulls the field, after which no accessor may be used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoCoefficients : IDisposable
	{
		/// <summary>
		/// Native block allocated by the constructor and owned by this wrapper; Dispose deletes it
		/// and sets it to null, so a second Dispose does nothing.
		/// </summary>
		private unsafe Coefficients* _pCoefficients;

		public unsafe CCoCoefficients(Coefficients* pUnmanagedCoefficients)
		{
			var constructed = false;
			// Raw allocation only; Construct must run on it before Assign or any accessor touches
			// it.
			_pCoefficients = (Coefficients*)Module1.@new(1284u);
			try
			{
				if (_pCoefficients != null)
				{
					// Construct initializes the block in place, and its return value replaces the
					// field, so the field holds whatever pointer Construct yields.
					_pCoefficients = Module1.Coefficients_Construct(_pCoefficients);
					constructed = true;
				}
				else
				{
					_pCoefficients = null;
					constructed = true;
				}
			}
			finally
			{
				// constructed stays false only when Construct throws; the finally then deletes the
				// block so it is not leaked, and the exception still leaves the constructor.
				if (!constructed)
				{
					Module1.delete(_pCoefficients);
				}
			}
			// Runs after the try/finally, so the block is already constructed when the caller's
			// record is passed to Assign.
			Module1.Coefficients_Assign(_pCoefficients, pUnmanagedCoefficients);
		}

		/// <summary>
		/// Same allocation and construction as the other constructor, but with no Assign, so the
		/// native object keeps whatever state Construct gives it.
		/// </summary>
		public unsafe CCoCoefficients()
		{
			var constructed = false;
			_pCoefficients = (Coefficients*)Module1.@new(1284u);
			try
			{
				if (_pCoefficients != null)
				{
					_pCoefficients = Module1.Coefficients_Construct(_pCoefficients);
					constructed = true;
				}
				else
				{
					_pCoefficients = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(_pCoefficients);
				}
			}
		}

		/// <summary>
		/// Returns the owned pointer without giving up ownership; it dangles once Dispose deletes
		/// the block, so callers must not keep it past the wrapper's lifetime.
		/// </summary>
		public unsafe Coefficients* getPointerToUnmanagedObject()
		{
			return _pCoefficients;
		}

		/// <summary>
		/// Each get/set pair below forwards directly to the native accessor, passing the owned
		/// pointer; no value is cached on the managed side, so every read reflects the native
		/// object.
		/// </summary>
		public unsafe double getWlIntercept()
		{
			return Module1.Coefficients_getWlIntercept(_pCoefficients);
		}

		public unsafe void setWlIntercept(double value)
		{
			Module1.Coefficients_setWlIntercept(_pCoefficients, value);
		}

		public unsafe double getWlFirst()
		{
			return Module1.Coefficients_getWlFirst(_pCoefficients);
		}

		public unsafe void setWlFirst(double value)
		{
			Module1.Coefficients_setWlFirst(_pCoefficients, value);
		}

		public unsafe double getWlSecond()
		{
			return Module1.Coefficients_getWlSecond(_pCoefficients);
		}

		public unsafe void setWlSecond(double value)
		{
			Module1.Coefficients_setWlSecond(_pCoefficients, value);
		}

		public unsafe double getWlThird()
		{
			return Module1.Coefficients_getWlThird(_pCoefficients);
		}

		public unsafe void setWlThird(double value)
		{
			Module1.Coefficients_setWlThird(_pCoefficients, value);
		}

		public unsafe double getNlCoef0()
		{
			return Module1.Coefficients_getNlCoef0(_pCoefficients);
		}

		public unsafe void setNlCoef0(double value)
		{
			Module1.Coefficients_setNlCoef0(_pCoefficients, value);
		}

		public unsafe double getNlCoef1()
		{
			return Module1.Coefficients_getNlCoef1(_pCoefficients);
		}

		public unsafe void setNlCoef1(double value)
		{
			Module1.Coefficients_setNlCoef1(_pCoefficients, value);
		}

		public unsafe double getNlCoef2()
		{
			return Module1.Coefficients_getNlCoef2(_pCoefficients);
		}

		public unsafe void setNlCoef2(double value)
		{
			Module1.Coefficients_setNlCoef2(_pCoefficients, value);
		}

		public unsafe double getNlCoef3()
		{
			return Module1.Coefficients_getNlCoef3(_pCoefficients);
		}

		public unsafe void setNlCoef3(double value)
		{
			Module1.Coefficients_setNlCoef3(_pCoefficients, value);
		}

		public unsafe double getNlCoef4()
		{
			return Module1.Coefficients_getNlCoef4(_pCoefficients);
		}

		public unsafe void setNlCoef4(double value)
		{
			Module1.Coefficients_setNlCoef4(_pCoefficients, value);
		}

		public unsafe double getNlCoef5()
		{
			return Module1.Coefficients_getNlCoef5(_pCoefficients);
		}

		public unsafe void setNlCoef5(double value)
		{
			Module1.Coefficients_setNlCoef5(_pCoefficients, value);
		}

		public unsafe double getNlCoef6()
		{
			return Module1.Coefficients_getNlCoef6(_pCoefficients);
		}

		public unsafe void setNlCoef6(double value)
		{
			Module1.Coefficients_setNlCoef6(_pCoefficients, value);
		}

		public unsafe double getNlCoef7()
		{
			return Module1.Coefficients_getNlCoef7(_pCoefficients);
		}

		public unsafe void setNlCoef7(double value)
		{
			Module1.Coefficients_setNlCoef7(_pCoefficients, value);
		}

		/// <summary>
		/// The order is an int, kept apart from the eight double coefficients numbered 0 through 7.
		/// </summary>
		public unsafe int getNlOrder()
		{
			return Module1.Coefficients_getNlOrder(_pCoefficients);
		}

		public unsafe void setNlOrder(int value)
		{
			Module1.Coefficients_setNlOrder(_pCoefficients, value);
		}

		public unsafe double getStrayLight()
		{
			return Module1.Coefficients_getStrayLight(_pCoefficients);
		}

		public unsafe double getStrayLightSlope()
		{
			return Module1.Coefficients_getStrayLightSlope(_pCoefficients);
		}

		/// <summary>
		/// Two overloads reach Coefficients_setStrayLight: this one passes an intercept and a
		/// slope, and the next passes a single value.
		/// </summary>
		public unsafe void setStrayLight(double intercept, double slope)
		{
			Module1.Coefficients_setStrayLight(_pCoefficients, intercept, slope);
		}

		public unsafe void setStrayLight(double value)
		{
			Module1.Coefficients_setStrayLight(_pCoefficients, value);
		}

		public void Dispose()
		{
			// Dispose(true) frees the native block, and SuppressFinalize then skips finalization
			// for this object.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			// The null check makes every Dispose call after the first do nothing.
			if (_pCoefficients != null)
			{
				Module1.delete(_pCoefficients);
				_pCoefficients = null;
			}
		}
	}
}
