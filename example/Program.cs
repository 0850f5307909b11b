/*
 * Runs the library from start to finish the way a caller would. It opens every spectrometer and
 * prints each one's pixel count and integration-time range, sets spectrometer 0's integration time
 * from the first argument, and loads a cubic wavelength calibration whose result it checks at
 * three pixels. It then runs a five-spectrum high-speed acquisition and counts the saturated
 * spectra, prints a board temperature, and finally closes the spectrometers and disposes the
 * objects it created.
 */
using System;
using OmniDriver;

// What a caller does with the library: open the spectrometers, configure and calibrate one,
// acquire a few spectra, read a temperature, and release what it made.
internal static class Program
{
	private static void Main(string[] args)
	{
		// int.Parse throws on a first argument that is not an integer; with no argument, 20000
		// microseconds is used.
		var integrationTime = args.Length > 0 ? int.Parse(args[0]) : 20000;
		var wrapper = new NETWrapper();
		var found = wrapper.openAllSpectrometers();
		Console.WriteLine("spectrometers found: " + found);
		for (var i = 0; i < found; i++)
		{
			Console.WriteLine("spectrometer " + i + ": " + wrapper.getNumberOfPixels(i) + " pixels, integration time "
				+ wrapper.getMinimumIntegrationTime(i) + " to " + wrapper.getMaximumIntegrationTime(i) + " us");
		}

		wrapper.setIntegrationTime(0, integrationTime);
		Console.WriteLine("integration time of spectrometer 0: " + wrapper.getIntegrationTime(0) + " us");

		var coefficients = new NETCoefficients();
		coefficients.setWlIntercept(340.0);
		coefficients.setWlFirst(0.38);
		coefficients.setWlSecond(-1.5e-5);
		coefficients.setWlThird(2.0e-10);
		wrapper.setCalibrationCoefficientsIntoBuffer(0, coefficients, 1, 0, 0);
		foreach (var pixel in new[] { 0, 500, 1000 })
		{
			Console.WriteLine("wavelength at pixel " + pixel + ": " + wrapper.getWavelength(0, pixel).ToString("F3") + " nm");
		}

		wrapper.highSpdAcq_AllocateBuffer(0, 5);
		wrapper.highSpdAcq_StartAcquisition(0);
		var acquired = wrapper.highSpdAcq_GetNumberOfSpectraAcquired();
		var saturated = 0;
		for (var k = 0; k < acquired; k++)
		{
			// A spectrum whose saturation flag is nonzero adds 1 to the count.
			saturated += wrapper.highSpdAcq_IsSaturated(k) != 0 ? 1 : 0;
		}
		Console.WriteLine("high-speed acquisition: " + acquired + " spectra, " + saturated + " saturated");

		var board = new NETBoardTemperature();
		Console.WriteLine("board temperature: " + board.getBoardTemperatureCelsius() + " C");

		board.Dispose();
		coefficients.Dispose();
		wrapper.closeAllSpectrometers();
		wrapper.Dispose();
	}
}
