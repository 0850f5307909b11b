/*
 * Tests sensors, cooler, triggers, binning, spectrum types and strobes on both fronts.
 * Temperatures come from a process-wide environment variable, which each test clears in a finally
 * block so a failed assert cannot leak a value into later tests. FromNativeCode builds a wrapper
 * from a code written into unmanaged memory, and AssertLinear checks that two equal count steps
 * convert to equal positive steps.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Xunit;

namespace OmniDriver.Tests
{
	public class FeatureTests
	{
		const string Celsius = "OMNIDRIVER_STANDIN_CELSIUS";

		/// <summary>
		/// Passing null removes the variable. The invariant culture writes a decimal point in any
		/// locale.
		/// </summary>
		static void SetCelsius(double? celsius) => Environment.SetEnvironmentVariable(Celsius, celsius?.ToString(CultureInfo.InvariantCulture));

		// A wrapper copied from a native trigger source or spectrum type of the given code (an int at offset 0, as stubs/ lays them out).
		static dynamic FromNativeCode(string front, string type, int code)
		{
			// The memory holds only the code and is freed as soon as FromNative returns, so the
			// wrapper must not keep this address.
			var native = Marshal.AllocHGlobal(sizeof(int));
			try
			{
				Marshal.WriteInt32(native, code);
				return Fronts.FromNative(Fronts.Of(front, type), native);
			}
			finally
			{
				Marshal.FreeHGlobal(native);
			}
		}

		// A conversion from counts is linear: equal steps in counts give equal, non-zero steps.
		static void AssertLinear(Func<int, double> convert, int minimum, int maximum)
		{
			// For minimum 0 and maximum 101 the step is 50, so convert(50) − convert(0) is
			// compared with convert(100) − convert(50). Integer division drops the odd count.
			int step = (maximum - minimum) / 2;
			double first = convert(minimum + step) - convert(minimum), second = convert(minimum + 2 * step) - convert(minimum + step);
			Assert.True(first > 0);
			Assert.Equal(first, second, 6);
		}

		// Board, detector and external sensors read the world's temperature, 25 °C when it is unset.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void EverySensorReadsTheWorldsTemperature(string front)
		{
			dynamic board = Fronts.New(front, "BoardTemperature"), detector = Fronts.New(front, "DetectorTemperature");
			dynamic external = Fronts.New(front, "ExternalTemperature"), wrapper = Fronts.New(front, "ExternalTemperatureWrapper");
			// Each call reads all four sensors, so every setting is seen through each of them.
			Func<double[]> read = () => new double[] { board.getBoardTemperatureCelsius(), detector.getDetectorTemperatureCelsius(),
				external.getExternalTemperatureCelsius(), wrapper.getExternalTemperatureCelsius() };
			try
			{
				foreach (var celsius in new[] { -12.5, 31.25 })
				{
					SetCelsius(celsius);
					// −12.5 and 31.25 are exact binary fractions, so exact equality holds.
					Assert.All(read(), reading => Assert.Equal(celsius, reading));
				}
				SetCelsius(null);
				Assert.All(read(), reading => Assert.Equal(25.0, reading));
			}
			finally
			{
				SetCelsius(null);
			}
		}

		// Set point clamped to its range; the detector sits at it while the TEC runs; enables and saved TEC state.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void CoolerHoldsItsSetPointWithinRange(string front)
		{
			const double ambient = 18.5;
			try
			{
				SetCelsius(ambient);
				foreach (var type in new[] { "ThermoElectric", "ThermoElectricWrapper" })
				{
					var tec = Fronts.New(front, type);
					var wrapped = type.EndsWith("Wrapper");
					// point lies a quarter of the way up the range; for example −10 to 30 gives 0.
					double minimum = tec.getSetPointMinimumCelsius(), maximum = tec.getSetPointMaximumCelsius(), point = minimum + (maximum - minimum) / 4;
					Assert.True(minimum < maximum);
					// The cases run above the range, below it, then inside it. point is set last,
					// so it stays the set point for the rest of the loop.
					foreach (var (asked, expected) in new[] { (maximum + 5, maximum), (minimum - 5, minimum), (point, point) })
					{
						tec.setDetectorSetPointCelsius(asked);
						Assert.Equal(expected, (double)tec.getDetectorTemperatureSetPointCelsius());
						if (wrapped)
							Assert.Equal(expected, (double)tec.getDetectorSetPointCelsius());
					}
					// With the TEC off, the detector reads the ambient temperature.
					Assert.Equal(ambient, (double)tec.getDetectorTemperatureCelsius());
					tec.setTECEnable((short)1);
					Assert.Equal(point, (double)tec.getDetectorTemperatureCelsius());
					tec.setTECEnable((short)0);
					Assert.Equal(ambient, (double)tec.getDetectorTemperatureCelsius());
					if (wrapped)
					{
						tec.setFanEnable((short)1);
						Assert.Equal(1, (short)tec.getFanEnable());
						// The TEC was left off above. Enabling the fan must not enable the TEC,
						// and disabling the fan must not disable it.
						Assert.Equal(0, (short)tec.getTECEnable());
						tec.setTECEnable((short)1);
						tec.setFanEnable((short)0);
						Assert.Equal(0, (short)tec.getFanEnable());
						Assert.Equal(1, (short)tec.getTECEnable());
					}
					// Whether the driver can save the TEC state is the device's, before and after a save.
					Assert.Equal(1, (short)tec.isSaveTECStateEnabled());
					tec.saveTECState();
					Assert.Equal(1, (short)tec.isSaveTECStateEnabled());
					// saveTECState leaves the set point unchanged.
					Assert.Equal(point, (double)tec.getDetectorTemperatureSetPointCelsius());
					tec.Dispose();
				}
			}
			finally
			{
				SetCelsius(null);
			}
		}

		// Trigger sources compare by mode; internal trigger period clamped and source kept; trigger delay conversion.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void TriggersKeepTheirPeriodSourceAndDelay(string front)
		{
			var source = Fronts.New(front, "TriggerSource");
			var same = Fronts.Copy(source);
			Assert.Equal(1, (short)source.equals(same));
			Assert.Equal((int)source.getMode(), (int)same.getMode());
			// Mode + 2 guarantees a mode that differs from the default one.
			var other = FromNativeCode(front, "TriggerSource", (int)source.getMode() + 2);
			Assert.Equal((int)source.getMode() + 2, (int)other.getMode());
			Assert.Equal(0, (short)source.equals(other));
			// Two wrappers built from equal codes compare equal.
			Assert.Equal(1, (short)other.equals(FromNativeCode(front, "TriggerSource", (int)source.getMode() + 2)));

			var trigger = Fronts.New(front, "InternalTrigger");
			var wrapper = Fronts.New(front, "InternalTriggerWrapper");
			int minimum = wrapper.getInternalTriggerPeriodMinimum(), maximum = wrapper.getInternalTriggerPeriodMaximum();
			// The feature object and its wrapper report the same limits.
			Assert.Equal(minimum, (int)trigger.getInternalTriggerPeriodMinimum());
			Assert.Equal(maximum, (int)trigger.getInternalTriggerPeriodMaximum());
			Assert.Equal((int)wrapper.getInternalTriggerPeriodIncrement(), (int)trigger.getInternalTriggerPeriodIncrement());
			trigger.setInternalTriggerPeriodMicros(minimum);
			trigger.setTriggerSource(source);
			// minimum + 7 is expected to be stored as it is.
			foreach (var (asked, expected) in new[] { (maximum + 1, maximum), (minimum - 1, minimum), (minimum + 7, minimum + 7) })
			{
				wrapper.setInternalTriggerPeriodMicros(asked);
				Assert.Equal(expected, (int)wrapper.getInternalTriggerPeriodMicros());
			}
			int mode = source.getMode();
			// Any code must round-trip here, including mode + 1.
			wrapper.setTriggerSource(mode + 1);
			Assert.Equal(mode + 1, (int)wrapper.getTriggerSource());
			wrapper.setTriggerSource(mode);
			Assert.Equal(mode, (int)wrapper.getTriggerSource());

			var delay = Fronts.New(front, "ExternalTriggerDelay");
			int low = delay.getExternalTriggerDelayMinimum(), high = delay.getExternalTriggerDelayMaximum();
			Assert.True(low + (int)delay.getExternalTriggerDelayIncrement() <= high);
			delay.setExternalTriggerDelay(high);
			// The conversion is checked for linearity across the whole delay range.
			AssertLinear(counts => delay.triggerDelayCountsToMicroseconds(counts), low, high);
		}

		// Binning factor clamped to its range; the pixel count shrinks by the factor, raw length for a factor of 0.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void BinningFactorStaysInRange(string front)
		{
			foreach (var type in new[] { "PixelBinning", "PixelBinningWrapper" })
			{
				var binning = Fronts.New(front, type);
				int minimum = binning.getMinimumBinningFactor(), maximum = binning.getMaximumBinningFactor();
				// Requires minimum + 1 to lie strictly below the maximum, so the in-range case is
				// not an end.
				Assert.True(minimum + 1 < maximum);
				foreach (var (asked, expected) in new[] { (maximum + 1, maximum), (minimum - 1, minimum), (minimum + 1, minimum + 1) })
				{
					binning.setPixelBinningFactor(asked);
					Assert.Equal(expected, (int)binning.getPixelBinningFactor());
				}
				// Factor 1 gives the raw count; for example raw 2048 with a maximum factor of 4
				// gives 512.
				int raw = binning.getPixelCountForBinningFactor(1), binned = binning.getPixelCountForBinningFactor(maximum);
				Assert.True(binned < raw);
				// The division must be exact, so the raw count is a multiple of the maximum
				// factor.
				Assert.Equal(raw, binned * maximum);
				// A factor of 0 is treated as no binning.
				Assert.Equal(raw, (int)binning.getPixelCountForBinningFactor(0));
				binning.Dispose();
			}
		}

		// A type object reports its type, kept in a copy; a type is selected by object and by code.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void SpectrumTypeIsSelectedByObjectAndCode(string front)
		{
			var type = Fronts.New(front, "SpectrumType");
			var copy = Fronts.Copy(type);
			Assert.Equal((int)type.getType(), (int)copy.getType());
			// Code + 3 differs from the default type and must come back unchanged.
			Assert.Equal((int)type.getType() + 3, (int)FromNativeCode(front, "SpectrumType", (int)type.getType() + 3).getType());
			var select = Fronts.New(front, "SpectrumTypeSelect");
			select.setSpectrumType(copy);
			// The selector accepts both a type object and an int code; these calls are only
			// checked not to fail.
			select.setSpectrumType((int)type.getType());
			Fronts.New(front, "SpectrumTypeWrapper").setSpectrumType((int)type.getType());
		}

		// Single strobe edges clamped to their range and kept apart; strobe counts convert to microseconds.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void StrobesStayInRange(string front)
		{
			var single = Fronts.New(front, "SingleStrobe");
			int minimum = single.getSingleStrobeMinimum(), maximum = single.getSingleStrobeMaximum();
			Assert.True(minimum + (int)single.getSingleStrobeIncrement() <= maximum);
			single.setSingleStrobeHigh(maximum + 1);
			single.setSingleStrobeLow(minimum - 1);
			Assert.Equal(maximum, (int)single.getSingleStrobeHigh());
			Assert.Equal(minimum, (int)single.getSingleStrobeLow());
			// High is set above low, both inside the range; each must keep its own value.
			single.setSingleStrobeHigh(minimum + 3);
			single.setSingleStrobeLow(minimum + 2);
			Assert.Equal(minimum + 3, (int)single.getSingleStrobeHigh());
			Assert.Equal(minimum + 2, (int)single.getSingleStrobeLow());
			AssertLinear(counts => single.getSingleStrobeCountsToMicros(counts), minimum, maximum);

			var continuous = Fronts.New(front, "ContinuousStrobe");
			int low = continuous.getContinuousStrobeDelayMinimum(), high = continuous.getContinuousStrobeDelayMaximum();
			// The increment is asked for at the low end of the range.
			Assert.True(low + (int)continuous.getContinuousStrobeDelayIncrement(low) <= high);
			continuous.setContinuousStrobeDelay(high + 1);
			AssertLinear(counts => continuous.continuousStrobeCountsToMicros(counts), low, high);
		}
	}
}
