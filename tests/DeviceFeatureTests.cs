/*
 * Checks smaller feature objects of both fronts. Each object is made with Fronts.New and driven
 * through dynamic calls, or through Call when the method name is built at run time. Many are
 * copied with Fronts.Copy, which builds a new wrapper from the other's native object address.
 * Values set before a copy must appear in it, and values set afterwards must stay on their own
 * side. Each test disposes the handles it makes.
 */
using System;
using System.Threading;
using Xunit;

namespace OmniDriver.Tests
{
	public class DeviceFeatureTests
	{
		/// <summary>
		/// Arguments and the result are boxed, so callers cast the returned object.
		/// </summary>
		static object Call(object target, string method, params object[] arguments) => target.GetType().GetMethod(method).Invoke(target, arguments);


		// Every LS450 coefficient keeps its own value, in the object and in a copy; the LS450 functions take them.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void LS450CoefficientsAndFunctions(string front)
		{
			// There are eighteen names. The k-th one gets 1.5*(k+1), from 1.5 up to 27.0; all
			// values differ, so a field that stores into another would be caught.
			string[] fields = { "TemperatureCalibrationConstant0", "TemperatureCalibrationConstant1", "o2_IO_No", "o2_IO_0", "o2_IO_1", "o2_IO_2",
				"o2_K_No", "o2_K_0", "o2_K_1", "o2_K_2", "o2_K1_No", "o2_K1_0", "o2_K1_1", "o2_K1_2", "o2_K2_No", "o2_K2_0", "o2_K2_1", "o2_K2_2" };
			var coefficients = Fronts.New(front, "LS450Coefficients");
			for (var k = 0; k < fields.Length; k++)
			{
				Call(coefficients, "set" + fields[k], 1.5 * (k + 1));
			}
			// The copy is made after every setter has run, so it must carry all the values.
			var copy = Fronts.Copy(coefficients);
			for (var k = 0; k < fields.Length; k++)
			{
				Assert.Equal(1.5 * (k + 1), (double)Call(coefficients, "get" + fields[k]));
				Assert.Equal(1.5 * (k + 1), (double)Call(copy, "get" + fields[k]));
			}

			// LS450_Functions has no getters: these calls can only be seen not to fail.
			var functions = Fronts.New(front, "LS450_Functions");
			functions.setLEDMode((short)1);
			functions.setLS450Coefficients(coefficients);
			functions.saveInfo();
			functions.setLEDMode((short)0);
			functions.loadInfo();
			functions.setAllLS450Info(copy);
			functions.loadLS450CoefficientsFromEEPROM();
			// A copy of the functions object is made and disposed at once, to check that copying
			// and disposing succeed.
			Fronts.Copy(functions).Dispose();
			functions.Dispose();
			copy.Dispose();
			coefficients.Dispose();
		}

		// Lamps switch apart; intensities are clamped to the reported range at both ends and kept apart.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void UVVisLampsAndIntensities(string front)
		{
			var light = Fronts.New(front, "UV_VIS_LightSource");
			int minimum = light.getLampIntensityMinimum(), maximum = light.getLampIntensityMaximum(), increment = light.getLampIntensityIncrement();
			// Requires room for minimum + increment and maximum − increment as distinct values
			// inside the range.
			Assert.True(0 < increment && minimum + 2 * increment < maximum);
			light.setLampOn((short)1);
			light.setVisLampOn((short)0);
			Assert.Equal(1, (short)light.isLampOn());
			Assert.Equal(0, (short)light.isVisLampOn());
			light.setLampOn((short)0);
			light.setVisLampOn((short)1);
			Assert.Equal(0, (short)light.isLampOn());
			Assert.Equal(1, (short)light.isVisLampOn());

			// One step past each end checks clamping. The two lamps get the opposite ends here and
			// swap them next, so each lamp sees both ends.
			light.setVisLampIntensity((short)(maximum + 1));
			light.setUVLampIntensity((short)(minimum - 1));
			Assert.Equal(maximum, (short)light.getVisLampIntensity());
			Assert.Equal(minimum, (short)light.getUVLampIntensity());
			light.setVisLampIntensity((short)(minimum - 1));
			light.setUVLampIntensity((short)(maximum + 1));
			Assert.Equal(minimum, (short)light.getVisLampIntensity());
			Assert.Equal(maximum, (short)light.getUVLampIntensity());
			// The final values differ per lamp, so the copy below shows which lamp kept which
			// value.
			light.setVisLampIntensity((short)(minimum + increment));
			light.setUVLampIntensity((short)(maximum - increment));

			// POT values have no getters: these calls can only be seen not to fail.
			light.setPOTValue(0, minimum + increment);
			light.setPOTValue(1, maximum);
			light.setPowerUpPOTValues();

			// The copy is taken after the lamp switching and the POT calls, and must carry both
			// intensities and the visible lamp's on state.
			var copy = Fronts.Copy(light);
			Assert.Equal(minimum + increment, (short)copy.getVisLampIntensity());
			Assert.Equal(maximum - increment, (short)copy.getUVLampIntensity());
			Assert.Equal(1, (short)copy.isVisLampOn());
			copy.Dispose();
			light.Dispose();
		}

		// Collection area, stray light per channel, high-gain default and detector lens; copies are independent.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void CalibrationFeatures(string front)
		{
			var irradiance = Fronts.New(front, "IrradianceCalibrationFactor");
			// hasCollectionArea answers 0 until an area has been set.
			Assert.Equal(0, (short)irradiance.hasCollectionArea());
			irradiance.setCollectionArea(2.5);
			var area = Fronts.Copy(irradiance);
			// Changing the copy's area leaves the original at 2.5.
			area.setCollectionArea(4.0);
			Assert.Equal(1, (short)irradiance.hasCollectionArea());
			Assert.Equal(2.5, (double)irradiance.getCollectionArea());
			Assert.Equal(4.0, (double)area.getCollectionArea());

			var strayLight = Fronts.New(front, "StrayLightCorrection");
			// The second argument selects the channel.
			strayLight.setStrayLight(0.25, 0);
			strayLight.setStrayLight(0.75, 1);
			Assert.Equal(0.25, (double)strayLight.getStrayLight(0));
			Assert.Equal(0.75, (double)Fronts.Copy(strayLight).getStrayLight(1));

			var gain = Fronts.New(front, "HighGainMode");
			Assert.Equal(0, (short)gain.hasHighGainDefault());
			// other is the opposite of the current default (1 − 0 or 1 − 1), so storing it must
			// change the default.
			var other = (short)(1 - gain.getHighGainDefault());
			gain.setHighGain(other);
			gain.setHighGainDefault(other);
			Assert.Equal(1, (short)gain.hasHighGainDefault());
			Assert.Equal(other, (short)Fronts.Copy(gain).getHighGainDefault());

			var detector = Fronts.New(front, "Detector");
			// The lens state is flipped the same way, so the set is visible whatever the starting
			// value.
			var lens = (short)(1 - detector.isLensInstalled());
			detector.setLensInstalled(lens);
			var twin = Fronts.Copy(detector);
			twin.setLensInstalled((short)(1 - lens));
			Assert.Equal(lens, (short)detector.isLensInstalled());
			Assert.Equal(1 - lens, (short)twin.isLensInstalled());
			foreach (var handle in new[] { irradiance, area, strayLight, gain, detector, twin })
			{
				handle.Dispose();
			}
		}

		// Stamps read the real clock; every delta form agrees with the others and with the time waited.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void TimeStampDeltasAgree(string front)
		{
			var before = Fronts.New(front, "HighResTimeStamp");
			// The sleep is 50 ms. The lower bound of 0.045 s allows timer slack, and the upper
			// bound of 10 s allows slow runs.
			Thread.Sleep(50);
			var after = Fronts.New(front, "HighResTimeStamp");
			var clock = Fronts.New(front, "HighResTimeStamp");
			double seconds = after.getSecondsTimeDeltaSince(before);
			Assert.InRange(seconds, 0.045, 10.0);
			// The third stamp's two-argument form must give the same delta as the since-form.
			Assert.Equal(seconds, (double)clock.getSecondsTimeDelta(before, after), 9);
			// The precisions are 6, 3 and 0 digits for ms, µs and ns. Each therefore allows an
			// error of about one nanosecond, the same as 9 digits in seconds.
			Assert.Equal(seconds * 1e3, (double)after.getMilliTimeDeltaSince(before), 6);
			Assert.Equal(seconds * 1e3, (double)clock.getMilliTimeDelta(before, after), 6);
			Assert.Equal(seconds * 1e6, (double)after.getMicroTimeDeltaSince(before), 3);
			Assert.Equal(seconds * 1e6, (double)clock.getMicroTimeDelta(before, after), 3);
			Assert.Equal(seconds * 1e9, (double)after.getNanoTimeDeltaSince(before), 0);
			Assert.Equal(seconds * 1e9, (double)clock.getNanoTimeDelta(before, after), 0);
			// Both millisecond readings are whole numbers, so their difference can stray about a
			// millisecond from the exact delta. ±1.5 allows for that.
			Assert.InRange((int)after.getTimeMillis() - (int)before.getTimeMillis() - seconds * 1e3, -1.5, 1.5);
			var copy = Fronts.Copy(before);
			// A copy of before holds the same stamp, so the delta is exactly 0.
			Assert.Equal(0.0, (double)copy.getNanoTimeDeltaSince(before));
			foreach (var stamp in new[] { before, after, clock, copy })
			{
				stamp.Dispose();
			}
		}

		// Handles are made, copied from another's native object and released twice without harm.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void FeatureHandlesLifecycle(string front)
		{
			foreach (var name in new[] { "Bench", "STSBench", "Detector", "Version", "I2CBus", "SPIBus", "NonlinearityCorrectionProvider", "WavelengthCalibrationProvider" })
			{
				var handle = Fronts.New(front, name);
				var copy = Fronts.Copy(handle);
				Assert.NotEqual(IntPtr.Zero, Fronts.Address(handle));
				// The copy gets its own native object at a different address.
				Assert.NotEqual(Fronts.Address(handle), Fronts.Address(copy));
				// Only the bench types and Detector are checked for isDefined.
				if (name.EndsWith("Bench") || name == "Detector")
				{
					Assert.Equal(1, (short)handle.isDefined());
					Assert.Equal(1, (short)copy.isDefined());
				}
				handle.Dispose();
				// Each handle is disposed twice; the second call must not throw.
				handle.Dispose();
				copy.Dispose();
				copy.Dispose();
			}
		}
	}
}
