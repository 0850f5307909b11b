// Stand-in for the native OmniDriver library's SpectrumTypeSelect (not the product's code).
namespace OmniDriver
{
	public unsafe struct SpectrumTypeSelect
	{
		private int spectrumType;

		public SpectrumTypeSelect* construct()
		{
			this = default;
			spectrumType = SpectrumType.DefaultType;
			fixed (SpectrumTypeSelect* self = &this)
			{
				return self;
			}
		}

		public void assign(SpectrumTypeSelect* other) => this = *other;

		// The type object is read through the pointer: its type code is copied in.
		public void setSpectrumType(SpectrumType* type) => spectrumType = type->getType();

		public void setSpectrumType(int typeCode) => spectrumType = typeCode;
	}
}

internal partial class Module1
{
	internal unsafe static OmniDriver.SpectrumTypeSelect* SpectrumTypeSelect_Construct(OmniDriver.SpectrumTypeSelect* p) => p->construct();
	internal unsafe static void SpectrumTypeSelect_Assign(OmniDriver.SpectrumTypeSelect* p, OmniDriver.SpectrumTypeSelect* other) => p->assign(other);
	internal unsafe static void SpectrumTypeSelect_setSpectrumType(OmniDriver.SpectrumTypeSelect* p, OmniDriver.SpectrumType* type) => p->setSpectrumType(type);
	internal unsafe static void SpectrumTypeSelect_setSpectrumType(OmniDriver.SpectrumTypeSelect* p, int typeCode) => p->setSpectrumType(typeCode);
}
