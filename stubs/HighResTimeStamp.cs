// Stand-in for the native OmniDriver library's HighResTimeStamp (not the product's code).
using System.Diagnostics;

namespace OmniDriver
{
	public unsafe struct HighResTimeStamp
	{
		private const double NanosecondsPerSecond = 1e9;
		private const double MicrosecondsPerSecond = 1e6;
		private const double MillisecondsPerSecond = 1e3;

		// The moment the stamp was taken, in System.Diagnostics.Stopwatch ticks.
		private long ticks;

		public HighResTimeStamp* HighResTimeStamp_Constructor()
		{
			this = default;
			ticks = Stopwatch.GetTimestamp();
			fixed (HighResTimeStamp* self = &this)
			{
				return self;
			}
		}

		public void HighResTimeStamp_copy_Constructor(HighResTimeStamp* other) => this = *other;

		// The moment of the stamp, in milliseconds on the Stopwatch clock.
		public long getTimeMillis() => (long)(ticks / (double)Stopwatch.Frequency * MillisecondsPerSecond);

		public double getNanoTimeDeltaSince(HighResTimeStamp* then) => getNanoTimeDelta(then, SelfPointer());
		public double getMicroTimeDeltaSince(HighResTimeStamp* then) => getMicroTimeDelta(then, SelfPointer());
		public double getMilliTimeDeltaSince(HighResTimeStamp* then) => getMilliTimeDelta(then, SelfPointer());
		public double getSecondsTimeDeltaSince(HighResTimeStamp* then) => getSecondsTimeDelta(then, SelfPointer());

		public double getNanoTimeDelta(HighResTimeStamp* before, HighResTimeStamp* after) => getSecondsTimeDelta(before, after) * NanosecondsPerSecond;
		public double getMicroTimeDelta(HighResTimeStamp* before, HighResTimeStamp* after) => getSecondsTimeDelta(before, after) * MicrosecondsPerSecond;
		public double getMilliTimeDelta(HighResTimeStamp* before, HighResTimeStamp* after) => getSecondsTimeDelta(before, after) * MillisecondsPerSecond;
		public double getSecondsTimeDelta(HighResTimeStamp* before, HighResTimeStamp* after) => (after->ticks - before->ticks) / (double)Stopwatch.Frequency;

		private HighResTimeStamp* SelfPointer()
		{
			fixed (HighResTimeStamp* self = &this)
			{
				return self;
			}
		}
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.HighResTimeStamp* HighResTimeStamp_HighResTimeStamp(OmniDriver.HighResTimeStamp* p) => p->HighResTimeStamp_Constructor();
	internal unsafe static void HighResTimeStamp_assign(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* other) => p->HighResTimeStamp_copy_Constructor(other);
	internal unsafe static long HighResTimeStamp_getTimeMillis(OmniDriver.HighResTimeStamp* p) => p->getTimeMillis();
	internal unsafe static double HighResTimeStamp_getNanoTimeDeltaSince(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* then) => p->getNanoTimeDeltaSince(then);
	internal unsafe static double HighResTimeStamp_getMicroTimeDeltaSince(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* then) => p->getMicroTimeDeltaSince(then);
	internal unsafe static double HighResTimeStamp_getMilliTimeDeltaSince(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* then) => p->getMilliTimeDeltaSince(then);
	internal unsafe static double HighResTimeStamp_getSecondsTimeDeltaSince(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* then) => p->getSecondsTimeDeltaSince(then);
	internal unsafe static double HighResTimeStamp_getNanoTimeDelta(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* before, OmniDriver.HighResTimeStamp* after) => p->getNanoTimeDelta(before, after);
	internal unsafe static double HighResTimeStamp_getMicroTimeDelta(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* before, OmniDriver.HighResTimeStamp* after) => p->getMicroTimeDelta(before, after);
	internal unsafe static double HighResTimeStamp_getMilliTimeDelta(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* before, OmniDriver.HighResTimeStamp* after) => p->getMilliTimeDelta(before, after);
	internal unsafe static double HighResTimeStamp_getSecondsTimeDelta(OmniDriver.HighResTimeStamp* p, OmniDriver.HighResTimeStamp* before, OmniDriver.HighResTimeStamp* after) => p->getSecondsTimeDelta(before, after);
}
