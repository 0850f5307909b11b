using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace OmniDriver
{
	public partial class CCoCoefficients : IDisposable
	{
		private unsafe Coefficients* _pCoefficients;

		public unsafe CCoCoefficients(Coefficients* pUnmanagedCoefficients)
		{
			var flag = false;
			_pCoefficients = checked((Coefficients*)Module1.@new(1284u));
			try
			{
				if (_pCoefficients != null)
				{
					_pCoefficients = (Coefficients*)Module1.xk(_pCoefficients);
					flag = true;
				}
				else
				{
					_pCoefficients = (Coefficients*)0;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(_pCoefficients);
				}
			}
			Module1.xj(_pCoefficients, pUnmanagedCoefficients);
		}

		public unsafe CCoCoefficients()
		{
			var flag = false;
			_pCoefficients = checked((Coefficients*)Module1.@new(1284u));
			try
			{
				if (_pCoefficients != null)
				{
					_pCoefficients = (Coefficients*)Module1.xk(_pCoefficients);
					flag = true;
				}
				else
				{
					_pCoefficients = (Coefficients*)0;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(_pCoefficients);
				}
			}
		}

		public unsafe Coefficients* getPointerToUnmanagedObject()
		{
			return _pCoefficients;
		}

		public unsafe double getWlIntercept()
		{
			return Module1.xf(_pCoefficients);
		}

		public unsafe void setWlIntercept(double value)
		{
			Module1.xe(_pCoefficients, value);
		}

		public unsafe double getWlFirst()
		{
			return Module1.xd(_pCoefficients);
		}

		public unsafe void setWlFirst(double value)
		{
			Module1.xc(_pCoefficients, value);
		}

		public unsafe double getWlSecond()
		{
			return Module1.xb(_pCoefficients);
		}

		public unsafe void setWlSecond(double value)
		{
			Module1.xa(_pCoefficients, value);
		}

		public unsafe double getWlThird()
		{
			return Module1.wz(_pCoefficients);
		}

		public unsafe void setWlThird(double value)
		{
			Module1.wy(_pCoefficients, value);
		}

		public unsafe double getNlCoef0()
		{
			return Module1.wv(_pCoefficients);
		}

		public unsafe void setNlCoef0(double value)
		{
			Module1.wu(_pCoefficients, value);
		}

		public unsafe double getNlCoef1()
		{
			return Module1.wt(_pCoefficients);
		}

		public unsafe void setNlCoef1(double value)
		{
			Module1.ws(_pCoefficients, value);
		}

		public unsafe double getNlCoef2()
		{
			return Module1.wr(_pCoefficients);
		}

		public unsafe void setNlCoef2(double value)
		{
			Module1.wq(_pCoefficients, value);
		}

		public unsafe double getNlCoef3()
		{
			return Module1.wp(_pCoefficients);
		}

		public unsafe void setNlCoef3(double value)
		{
			Module1.wo(_pCoefficients, value);
		}

		public unsafe double getNlCoef4()
		{
			return Module1.wn(_pCoefficients);
		}

		public unsafe void setNlCoef4(double value)
		{
			Module1.wm(_pCoefficients, value);
		}

		public unsafe double getNlCoef5()
		{
			return Module1.wk(_pCoefficients);
		}

		public unsafe void setNlCoef5(double value)
		{
			Module1.wj(_pCoefficients, value);
		}

		public unsafe double getNlCoef6()
		{
			return Module1.wi(_pCoefficients);
		}

		public unsafe void setNlCoef6(double value)
		{
			Module1.wh(_pCoefficients, value);
		}

		public unsafe double getNlCoef7()
		{
			return Module1.wg(_pCoefficients);
		}

		public unsafe void setNlCoef7(double value)
		{
			Module1.wf(_pCoefficients, value);
		}

		public unsafe int getNlOrder()
		{
			return Module1.we(_pCoefficients);
		}

		public unsafe void setNlOrder(int value)
		{
			Module1.wd(_pCoefficients, value);
		}

		public unsafe double getStrayLight()
		{
			return Module1.wa(_pCoefficients);
		}

		public unsafe double getStrayLightSlope()
		{
			return Module1.vz(_pCoefficients);
		}

		public unsafe void setStrayLight(double intercept, double slope)
		{
			Module1.vy(_pCoefficients, intercept, slope);
		}

		public unsafe void setStrayLight(double value)
		{
			Module1.vy(_pCoefficients, value);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (_pCoefficients != null)
			{
				Module1.delete(_pCoefficients);
				_pCoefficients = null;
			}
		}
	}
}
