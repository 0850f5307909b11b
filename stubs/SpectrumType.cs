// Stand-in for the native OmniDriver library's SpectrumType (not the product's code).
// A native SpectrumType holds its type code, an int at offset 0.
namespace OmniDriver
{
	public unsafe struct SpectrumType
	{
		// The type code of a spectrum type that nobody has chosen: the spectrometer's ordinary spectrum.
		public const int DefaultType = 0;

		private int type;

		public SpectrumType* construct()
		{
			this = default;
			type = DefaultType;
			fixed (SpectrumType* self = &this)
			{
				return self;
			}
		}

		public void assign(SpectrumType* other) => this = *other;

		public int getType() => type;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.SpectrumType* SpectrumType_Construct(OmniDriver.SpectrumType* p) => p->construct();
	internal unsafe static void SpectrumType_Assign(OmniDriver.SpectrumType* p, OmniDriver.SpectrumType* other) => p->assign(other);
	internal unsafe static int SpectrumType_getType(OmniDriver.SpectrumType* p) => p->getType();
}
