/*
 * Runs each test once for every front from Fronts.Both, against a "Wrapper" object built by
 * Fronts.New. Both tests use three (spectrometer, channel) pairs: index 0 channel 0, and index 1
 * channels 0 and 1. Each test opens all spectrometers, writes a distinct value to every pair, then
 * reads all pairs back in a second loop, so a write that reached the wrong pair would fail. Pairs
 * outside these three read back zero, and so does every query after closeAllSpectrometers.
 */
using System.Linq;
using Xunit;

namespace OmniDriver.Tests
{
	public class WrapperTests
	{
		// Open, configure per spectrometer and channel, and close.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void SettingsStayApartPerSpectrometerAndChannel(string front)
		{
			var wrapper = Fronts.New(front, "Wrapper");
			Assert.Equal(2, (int)wrapper.openAllSpectrometers());
			Assert.Equal(2, (int)wrapper.getNumberOfSpectrometersFound());
			// The pixel counts differ, so index 0 and index 1 channel 1 are different devices; the
			// one-argument form reads channel 0.
			Assert.NotEqual((int)wrapper.getNumberOfPixels(0), (int)wrapper.getNumberOfPixels(1, 1));
			Assert.Equal((int)wrapper.getNumberOfPixels(1), (int)wrapper.getNumberOfPixels(1, 0));

			// Each row is { index, channel }.
			int[,] channels = { { 0, 0 }, { 1, 0 }, { 1, 1 } };
			for (var k = 0; k < 3; k++)
			{
				int index = channels[k, 0], channel = channels[k, 1];
				int minimum = wrapper.getMinimumIntegrationTime(index), maximum = wrapper.getMaximumIntegrationTime(index);
				// The gap above 30 keeps minimum + 10, + 20 and + 30, set below, inside the range.
				Assert.True(0 < minimum && minimum + 30 < maximum);
				Assert.True(wrapper.getNumberOfDarkPixels(index, channel) < wrapper.getNumberOfPixels(index, channel));
				// Out-of-range times are clamped: one past maximum reads back maximum, one below
				// minimum reads back minimum.
				wrapper.setIntegrationTime(index, channel, maximum + 1);
				Assert.Equal(maximum, (int)wrapper.getIntegrationTime(index, channel));
				wrapper.setIntegrationTime(index, channel, minimum - 1);
				Assert.Equal(minimum, (int)wrapper.getIntegrationTime(index, channel));
				// k = 0 sets minimum + 10, 2 scans and boxcar width 1; k = 2 sets minimum + 30, 4
				// scans and width 3.
				wrapper.setIntegrationTime(index, channel, minimum + 10 * (k + 1));
				wrapper.setScansToAverage(index, channel, k + 2);
				wrapper.setBoxcarWidth(index, channel, k + 1);
			}
			for (var k = 0; k < 3; k++)
			{
				int index = channels[k, 0], channel = channels[k, 1];
				Assert.Equal(wrapper.getMinimumIntegrationTime(index) + 10 * (k + 1), (int)wrapper.getIntegrationTime(index, channel));
				Assert.Equal(k + 2, (int)wrapper.getScansToAverage(index, channel));
				Assert.Equal(k + 1, (int)wrapper.getBoxcarWidth(index, channel));
			}
			Assert.Equal((int)wrapper.getIntegrationTime(1, 0), (int)wrapper.getIntegrationTime(1));

			// Index 2 does not exist and index 0 has no channel 1, so these writes are dropped and
			// their reads give 0.
			wrapper.setIntegrationTime(2, 0, 5000);
			wrapper.setScansToAverage(0, 1, 9);
			Assert.Equal(0, (int)wrapper.getIntegrationTime(2, 0));
			Assert.Equal(0, (int)wrapper.getScansToAverage(0, 1));
			Assert.Equal(0, (int)wrapper.getNumberOfPixels(2));
			// Index 0 still holds the 2 scans set when k was 0.
			Assert.Equal(2, (int)wrapper.getScansToAverage(0));

			wrapper.closeAllSpectrometers();
			Assert.Equal(0, (int)wrapper.getNumberOfSpectrometersFound());
			Assert.Equal(0, (int)wrapper.getIntegrationTime(0));
			wrapper.Dispose();
		}

		// Per-channel switches, and the answers that follow the device's feature set.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void SwitchesStayPerChannelAndFeatureAnswersFollowTheDevice(string front)
		{
			var wrapper = Fronts.New(front, "Wrapper");
			wrapper.openAllSpectrometers();
			int[,] channels = { { 0, 0 }, { 1, 0 }, { 1, 1 } };
			for (var k = 0; k < 3; k++)
			{
				// For k = 0, 1, 2 this sets trigger modes 1, 2, 3, dark correction 0, 1, 0 and
				// strobe 1, 0, 1.
				wrapper.setExternalTriggerMode(channels[k, 0], channels[k, 1], k + 1);
				wrapper.setCorrectForElectricalDark(channels[k, 0], channels[k, 1], k % 2);
				wrapper.setStrobeEnable(channels[k, 0], channels[k, 1], 1 - k % 2);
			}
			for (var k = 0; k < 3; k++)
			{
				Assert.Equal(k + 1, (int)wrapper.getExternalTriggerMode(channels[k, 0], channels[k, 1]));
				Assert.Equal(k % 2, (short)wrapper.getCorrectForElectricalDark(channels[k, 0], channels[k, 1]));
				Assert.Equal(1 - k % 2, (int)wrapper.getStrobeEnable(channels[k, 0], channels[k, 1]));
			}
			// The one-argument reads for index 1 match channel 0, which was set when k was 1.
			Assert.Equal(2, (int)wrapper.getExternalTriggerMode(1));
			Assert.Equal(1, (short)wrapper.getCorrectForElectricalDark(1));
			Assert.Equal(0, (int)wrapper.getStrobeEnable(1));

			object target = wrapper;
			// Reflection gathers every public method whose name starts with isFeatureSupported,
			// and each one is invoked with just an index.
			var queries = target.GetType().GetMethods().Where(m => m.Name.StartsWith("isFeatureSupported")).ToList();
			short[] Answers(int index) => queries.Select(m => (short)m.Invoke(target, new object[] { index })).ToArray();
			short[] first = Answers(0), second = Answers(1);
			// Each device must support at least one feature the other lacks.
			Assert.Contains(Enumerable.Range(0, queries.Count), q => first[q] == 1 && second[q] == 0);
			Assert.Contains(Enumerable.Range(0, queries.Count), q => first[q] == 0 && second[q] == 1);
			Assert.All(Answers(2), answer => Assert.Equal(0, answer));
			for (var index = 0; index < 2; index++)
			{
				// For each device, the set-point result equals its thermo-electric answer.
				Assert.Equal((short)wrapper.isFeatureSupportedThermoElectric(index), (short)wrapper.setDetectorSetPointCelsius(index, -10.0));
			}
			// The sum of 1 means exactly one of the two devices accepts the set point.
			Assert.Equal(1, (short)wrapper.setDetectorSetPointCelsius(0, -10.0) + (short)wrapper.setDetectorSetPointCelsius(1, -10.0));
			Assert.Equal(1, (short)wrapper.saveSTSConfiguration(0) + (short)wrapper.saveSTSConfiguration(1));
			Assert.Equal(0, (short)wrapper.saveSTSConfiguration(2));

			wrapper.closeAllSpectrometers();
			Assert.All(Answers(0).Concat(Answers(1)), answer => Assert.Equal(0, answer));
			Assert.Equal(0, (short)wrapper.saveSTSConfiguration(1));
			wrapper.Dispose();
		}
	}
}
