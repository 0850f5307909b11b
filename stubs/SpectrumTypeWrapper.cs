// Stand-in for the native OmniDriver library's SpectrumTypeWrapper (not the product's code).
namespace OmniDriver
{
	public unsafe struct SpectrumTypeWrapper
	{
		// The spectrum type selection this wrapper drives, held inline.
		private SpectrumTypeSelect select;

		public SpectrumTypeWrapper* construct()
		{
			this = default;
			select.construct();
			fixed (SpectrumTypeWrapper* self = &this)
			{
				return self;
			}
		}

		public void assign(SpectrumTypeWrapper* other) => this = *other;

		public void setSpectrumType(int spectrumType) => select.setSpectrumType(spectrumType);
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.SpectrumTypeWrapper* construct(OmniDriver.SpectrumTypeWrapper* p) => p->construct();
	internal unsafe static void assign(OmniDriver.SpectrumTypeWrapper* p, OmniDriver.SpectrumTypeWrapper* other) => p->assign(other);
	internal unsafe static void setSpectrumType(OmniDriver.SpectrumTypeWrapper* p, int spectrumType) => p->setSpectrumType(spectrumType);
}

internal partial class Module1
{
	internal unsafe static OmniDriver.SpectrumTypeWrapper* SpectrumTypeWrapper_Construct(OmniDriver.SpectrumTypeWrapper* p) => p->construct();
	internal unsafe static void SpectrumTypeWrapper_Assign(OmniDriver.SpectrumTypeWrapper* p, OmniDriver.SpectrumTypeWrapper* other) => p->assign(other);
	internal unsafe static void SpectrumTypeWrapper_setSpectrumType(OmniDriver.SpectrumTypeWrapper* p, int spectrumType) => p->setSpectrumType(spectrumType);
}
