// Stand-in for the outside world that the native OmniDriver library's sensors read (not the product's code).
using System;
using System.Globalization;

internal static class SimulatedWorld
{
	internal const double DefaultCelsius = 25.0;
	internal const double DefaultVolts = 0.0;

	// The temperature that every sensor reads, from OMNIDRIVER_STANDIN_CELSIUS, read at each call.
	internal static double Celsius() => Read("OMNIDRIVER_STANDIN_CELSIUS", DefaultCelsius);

	// The voltage on the analog input, from OMNIDRIVER_STANDIN_VOLTS, read at each call.
	internal static double Volts() => Read("OMNIDRIVER_STANDIN_VOLTS", DefaultVolts);

	private static double Read(string name, double defaultValue)
	{
		var text = Environment.GetEnvironmentVariable(name);
		return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
	}
}
