// Stand-in for the native OmniDriver library's STSBench (not the product's code).
namespace OmniDriver
{
	public unsafe struct STSBench
	{
		// An STS bench object describes the simulated device's optical bench, which is defined.
		private const short DefinedByDefault = 1;

		private short defined;

		public STSBench* construct()
		{
			this = default;
			defined = DefinedByDefault;
			fixed (STSBench* self = &this)
			{
				return self;
			}
		}

		public void copy(STSBench* other) => this = *other;

		public short isDefined() => defined;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.STSBench* STSBench(OmniDriver.STSBench* p) => p->construct();
	internal unsafe static void STSBench_copy(OmniDriver.STSBench* p, OmniDriver.STSBench* other) => p->copy(other);
	internal unsafe static short isDefined(OmniDriver.STSBench* p) => p->isDefined();
}
