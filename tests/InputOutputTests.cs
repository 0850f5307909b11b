/*
 * Tests GPIO, BitSet, the DAC and analog input, and Indy modules on both fronts. The expected bit
 * patterns are traced from the bitmask and per-bit setters in the order they are called.
 * AssertPins reads back every value bit, AssertBits checks bits 0 to 129 against a list, and
 * AssertLinear interpolates DAC conversions between the range ends. The Indy test compares against
 * a fresh Indy object to show that values are stored per module and per channel.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace OmniDriver.Tests
{
	public class InputOutputTests
	{
		// GPIO value and direction by bit, bitmask and BitSet, read back pin by pin; BitSet answers as java.util.BitSet.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void GpioFollowsBitsAndBitSetAnswersAsJava(string front)
		{
			var gpio = Fronts.New(front, "GPIO");
			int pins = gpio.getNumberOfPins(), total = gpio.getTotalGPIOBits();
			// pins > 4 keeps bit pins − 1 apart from bits 0 to 3.
			Assert.True(4 < pins && pins <= total);
			gpio.setDirectionBitmask((short)0b0011);
			gpio.setValueBitmask((short)0b1110);
			gpio.setDirectionBit(2, (short)1);
			gpio.setValueBit(0, (short)1);
			gpio.setValueBit(1, (short)0);
			// Direction is 0b0011 | 0b0100 = 0b0111, and value is 0b1110 with bit 0 set and bit 1
			// cleared, giving 0b1101. Value bits read back only where a direction bit is set:
			// 0b1101 & 0b0111 = 0b0101.
			AssertPins(gpio, total, 0b0101);
			var bits = Fronts.New(front, "BitSet");
			bits.set(3);
			bits.set(pins - 1);
			gpio.setDirectionAllBits(bits);
			// Direction is now {3, pins−1}, and value is still 0b1101, so only bit 3 reads high.
			AssertPins(gpio, total, 0b1000);
			bits.clear(3);
			bits.set(0);
			gpio.setValueAllBits(bits);
			// Value is now {0, pins−1} with direction {3, pins−1}, so only bit pins−1 reads high.
			AssertPins(gpio, total, 1 << (pins - 1));

			var set = Fronts.New(front, "BitSet");
			Assert.Equal(1, (short)set.isEmpty());
			set.set(3, 7);
			set.set(65);
			set.set(5, (short)0);
			set.set(10, (short)1);
			set.clear(4);
			set.flip(6);
			set.flip(0, 3);
			set.clear(1, 3);
			set.set(20, 23, (short)1);
			set.set(21, 22, (short)0);
			// Ends are exclusive: set(3,7) gives 3..6. Clearing 5 and 4, setting 10 and flipping 6
			// leave {3,10,65}. flip(0,3) adds 0..2, and clear(1,3) removes 1 and 2. 20..22 are
			// set, then 21 is cleared.
			AssertBits(set, 0, 3, 10, 20, 22, 65);
			Assert.Equal(0, (short)set.isEmpty());
			// length is the highest set bit plus one, 65 + 1; cardinality counts the six set bits.
			Assert.Equal(66, (int)set.length());
			Assert.Equal(6, (int)set.cardinality());
			Assert.Equal(10, (int)set.nextSetBit(4));
			Assert.Equal(20, (int)set.nextSetBit(20));
			Assert.Equal(-1, (int)set.nextSetBit(66));
			Assert.Equal(1, (int)set.nextClearBit(1));
			Assert.Equal(21, (int)set.nextClearBit(20));
			int size = set.size();
			// The size is a whole number of 64-bit words, enough to hold bit 65.
			Assert.True(size >= 66 && size % 64 == 0);

			var other = Fronts.New(front, "BitSet");
			other.set(64);
			// {64} shares no bit with the set; adding 3 and 65 makes the two intersect.
			Assert.Equal(0, (short)set.intersects(other));
			other.set(3);
			other.set(65);
			Assert.Equal(1, (short)set.intersects(other));
			// andNot removes 3 and 65, the bits shared with other.
			set.andNot(other);
			AssertBits(set, 0, 10, 20, 22);

			// java.util.BitSet.hashCode of {1, 63, 65}: words {2 | 1 << 63, 2}, h = 1234 ^ words[1] * 2 ^ words[0] * 1.
			set.clear();
			set.set(1);
			set.set(63);
			set.set(65);
			long h = 1234L ^ 2L * 2 ^ (1L << 63 | 2L);
			// The long is folded into an int by XORing its high and low 32-bit halves.
			Assert.Equal((int)((h >> 32) ^ h), (int)set.hashCode());
		}

		// DAC counts convert linearly across the reported range; the analog input reads the outside voltage.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void DacCountsConvertOverTheirRangeAndAnalogInReadsTheInput(string front)
		{
			var analogOut = Fronts.New(front, "AnalogOut");
			Assert.Equal(1, (short)analogOut.isDACPresent());
			Assert.True((int)analogOut.getDACPins() > 0);
			// The cast to object lets the dynamic range queries reach the DAC object.
			AssertLinear((object)analogOut, counts => (double)analogOut.analogOutCountsToVolts(counts));
			var currentOut = Fronts.New(front, "CurrentOut");
			AssertLinear((object)currentOut, counts => (double)currentOut.analogOutCountsToMilliamps(counts));

			var analogIn = Fronts.New(front, "AnalogIn");
			try
			{
				foreach (var volts in new[] { 2.5, -1.25 })
				{
					Environment.SetEnvironmentVariable("OMNIDRIVER_STANDIN_VOLTS", volts.ToString(CultureInfo.InvariantCulture));
					// The analog input returns the voltage given in the environment.
					Assert.Equal(volts, (double)analogIn.getVoltageIn());
				}
			}
			finally
			{
				// Cleared in finally so a failed assert cannot leave the variable set.
				Environment.SetEnvironmentVariable("OMNIDRIVER_STANDIN_VOLTS", null);
			}
		}

		// Indy counts per module and channel, current-output calibration, excitation and GPIO, kept apart per module.
		[Theory, MemberData(nameof(Fronts.Both), MemberType = typeof(Fronts))]
		public void IndyKeepsOutputsCalibrationAndGpioPerModuleAndChannel(string front)
		{
			var indy = Fronts.New(front, "Indy");
			int modules = indy.getNumberOfIndyModules();
			Assert.True(modules >= 2);
			// Module index modules is one past the last, so every count for it is 0.
			Assert.Equal(0, (int)(indy.getNumberOfVoltageOutputs(modules) + indy.getNumberOfVoltageInputs(modules)
				+ indy.getNumberOfCurrentOutputs(modules) + indy.getNumberOfCurrentInputs(modules) + indy.getNumberOfIndyGPIO(modules)));
			for (var m = 0; m < modules; m++)
			{
				Assert.True((int)indy.getNumberOfVoltageInputs(m) > 0 && (int)indy.getNumberOfCurrentInputs(m) > 0);
				int voltages = indy.getNumberOfVoltageOutputs(m), currents = indy.getNumberOfCurrentOutputs(m);
				Assert.True((int)indy.getVoltageOutputMaximumCounts(m, voltages - 1) > 0);
				// Output index voltages, or currents, is one past the last, so the maximum is 0.
				Assert.Equal(0, (int)indy.getVoltageOutputMaximumCounts(m, voltages));
				Assert.Equal(0, (int)indy.getCurrentOutputMaximumCounts(m, currents));
				for (var c = 0; c < currents; c++)
				{
					int maximum = indy.getCurrentOutputMaximumCounts(m, c);
					int low = indy.getCurrentOutputCalibration4mA(m, c), high = indy.getCurrentOutputCalibration20mA(m, c);
					// The 4 mA calibration must be positive and below the 20 mA one, which must
					// not exceed the maximum.
					Assert.True(0 < low && low < high && high <= maximum);
					// The offset 10*m + c ties each stored value to its module and channel.
					indy.setCurrentOutputCalibration4mA(m, c, low + 10 * m + c);
					// One above the maximum is clamped to the maximum, as checked below.
					indy.setCurrentOutputCalibration20mA(m, c, maximum + 1);
				}
				indy.setExcitationVoltage(m, 0, 1.5f + m);
				// The enable alternates per module: on for module 0, off for module 1.
				indy.setExcitationEnable(m, 0, (short)(1 - m % 2));
			}
			// A fresh Indy supplies the default 4 mA calibrations against which the offsets are
			// checked.
			var fresh = Fronts.New(front, "Indy");
			for (var m = 0; m < modules; m++)
			{
				for (var c = 0; c < indy.getNumberOfCurrentOutputs(m); c++)
				{
					Assert.Equal((int)fresh.getCurrentOutputCalibration4mA(m, c) + 10 * m + c, (int)indy.getCurrentOutputCalibration4mA(m, c));
					Assert.Equal((int)indy.getCurrentOutputMaximumCounts(m, c), (int)indy.getCurrentOutputCalibration20mA(m, c));
				}
				Assert.Equal(1.5f + m, (float)indy.getExcitationVoltage(m, 0));
				Assert.Equal(1 - m % 2, (short)indy.getExcitationEnable(m, 0));
			}

			// Module 0: pins 1 and 2 outputs, driving 2 and 3; then, within mask {0, 1}, pin 1 high and pin 0 low. Module 1: all outputs, high.
			indy.setIndyGPIOConfiguration(0, 0b0110, 0b1100, -1);
			indy.setIndyGPIOConfiguration(1, -1, -1, -1);
			indy.setIndyGPIOOutputValues(0, 0b0110, 0b0011);
			Assert.Equal(0b0110, (int)indy.getIndyGPIOOutputEnables(0));
			// Output values start as 0b1100. Bits 0 and 1 are then replaced within mask 0b0011 by
			// 0b10, giving 0b1110.
			Assert.Equal(0b1110, (int)indy.getIndyGPIOOutputValues(0));
			// Inputs read the output values on enabled pins only: 0b1110 & 0b0110 = 0b0110.
			Assert.Equal(0b0110, (int)indy.getIndyGPIOInputValues(0));
			int all = (1 << indy.getNumberOfIndyGPIO(1)) - 1;
			Assert.Equal(all, (int)indy.getIndyGPIOOutputEnables(1));
			Assert.Equal(all, (int)indy.getIndyGPIOOutputValues(1));
			Assert.Equal(all, (int)indy.getIndyGPIOInputValues(1));

			// Samples copied from native ones (a channel and its ADC counts, as stubs/IndyVoltageSample.cs lays them out).
			foreach (var type in new[] { "IndyVoltageSample", "IndyCurrentSample" })
			{
				// 16 bytes hold two 8-byte samples, each made of a channel and its counts.
				var native = Marshal.AllocHGlobal(16);
				Marshal.WriteInt32(native, 0, 3);
				Marshal.WriteInt32(native, 4, 1200);
				Marshal.WriteInt32(native, 8, 1);
				Marshal.WriteInt32(native, 12, 2400);
				dynamic first = Fronts.FromNative(Fronts.Of(front, type), native), second = Fronts.FromNative(Fronts.Of(front, type), native + 8);
				// The memory is freed right after construction, so the wrappers must not keep the
				// address.
				Marshal.FreeHGlobal(native);
				Assert.Equal(3, (int)first.getChannel());
				Assert.Equal(1200, (int)first.getCounts());
				Assert.Equal(1, (int)second.getChannel());
				Assert.Equal(2400, (int)second.getCounts());
				var voltage = type == "IndyVoltageSample";
				double once = voltage ? first.getVolts() : first.getMilliamps(), twice = voltage ? second.getVolts() : second.getMilliamps();
				Assert.True(once > 0);
				// 2400 counts are twice 1200, so a proportional conversion with no offset gives
				// twice the value, to 5 decimal places.
				Assert.Equal(2 * once, twice, 5);
			}
		}

		private static void AssertPins(dynamic gpio, int total, int expected)
		{
			for (var bit = 0; bit < total; bit++)
			{
				// Bit by bit, the pin's value must equal the matching bit of expected.
				Assert.Equal((expected >> bit) & 1, (int)gpio.getValueBit(bit));
			}
		}

		private static void AssertBits(dynamic set, params int[] expected)
		{
			// Checks 130 bits, past the second 64-bit word, so a stray high bit would show.
			for (var bit = 0; bit < 130; bit++)
			{
				Assert.Equal(expected.Contains(bit) ? 1 : 0, (short)set.get(bit));
			}
		}

		private static void AssertLinear(dynamic dac, Func<int, double> convert)
		{
			int minimum = dac.getDACMinimum(), maximum = dac.getDACMaximum(), increment = dac.getDACIncrement();
			Assert.True(minimum < maximum && 0 < increment && increment < maximum - minimum);
			double low = convert(minimum), high = convert(maximum);
			// The conversion must be non-negative at the minimum and rise toward the maximum.
			Assert.True(0 <= low && low < high);
			foreach (var counts in new[] { minimum + increment, maximum - (maximum - minimum) / 3 })
			{
				// Expected values are interpolated on the straight line through both ends. For
				// example, minimum 0, maximum 300, low 0 and high 3 give 1 at 100 counts.
				Assert.Equal(low + (high - low) * (counts - minimum) / (maximum - minimum), convert(counts), 9);
			}
		}
	}
}
