// Stand-in for the native OmniDriver library's Bench (not the product's code).
namespace OmniDriver
{
	public unsafe struct Bench
	{
		// A bench object describes the simulated device's optical bench, which is defined.
		private const short DefinedByDefault = 1;

		private short defined;

		public Bench* construct()
		{
			this = default;
			defined = DefinedByDefault;
			fixed (Bench* self = &this)
			{
				return self;
			}
		}

		public void assign(Bench* other) => this = *other;

		public short isDefined() => defined;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.Bench* construct(OmniDriver.Bench* p) => p->construct();
	internal unsafe static void assign(OmniDriver.Bench* p, OmniDriver.Bench* other) => p->assign(other);
	internal unsafe static short isDefined(OmniDriver.Bench* p) => p->isDefined();
}
