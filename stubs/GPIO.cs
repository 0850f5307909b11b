// Stand-in for the native OmniDriver library's GPIO (not the product's code).
namespace OmniDriver
{
	public unsafe struct GPIO
	{
		// The simulated GPIO port: its pins, and the width of its value, direction and mux registers.
		public const int NumberOfPins = 10;
		public const int TotalGPIOBits = 16;

		// One bit per pin: the driven value, the direction (1 = output) and the mux (1 = alternate function).
		private int valueBits;
		private int directionBits;
		private int muxBits;

		public GPIO* GPIO_Constructor()
		{
			this = default;
			fixed (GPIO* self = &this)
			{
				return self;
			}
		}

		public void GPIO_copy_Constructor(GPIO* other) => this = *other;

		// Nothing drives the simulated pins from outside: an input reads low, an output reads back its driven value.
		public int getValueBit(int bit) => (valueBits & directionBits & Mask(bit)) != 0 ? 1 : 0;

		public void setValueAllBits(BitSet* bits) => valueBits = FromBitSet(bits);

		public void setValueBitmask(short bitmask) => valueBits = FromBitmask(bitmask);

		public void setValueBit(int bit, short value) => valueBits = WithBit(valueBits, bit, value);

		public void setDirectionAllBits(BitSet* bits) => directionBits = FromBitSet(bits);

		public void setDirectionBitmask(short bitmask) => directionBits = FromBitmask(bitmask);

		public void setDirectionBit(int bit, short value) => directionBits = WithBit(directionBits, bit, value);

		public int getNumberOfPins() => NumberOfPins;

		public void setMuxAllBits(BitSet* bits) => muxBits = FromBitSet(bits);

		public void setMuxBitmask(short bitmask) => muxBits = FromBitmask(bitmask);

		public void setMuxBit(int bit, short value) => muxBits = WithBit(muxBits, bit, value);

		public int getTotalGPIOBits() => TotalGPIOBits;

		private static int FromBitmask(short bitmask) => bitmask & ((1 << TotalGPIOBits) - 1);

		private static int FromBitSet(BitSet* bits)
		{
			var register = 0;
			for (var bit = 0; bit < TotalGPIOBits; bit++)
			{
				register |= (bits->get(bit) != 0 ? 1 : 0) << bit;
			}
			return register;
		}

		private static int WithBit(int register, int bit, short value) => value != 0 ? register | Mask(bit) : register & ~Mask(bit);

		// The register bit of a pin; none for a bit the registers lack.
		private static int Mask(int bit) => bit >= 0 && bit < TotalGPIOBits ? 1 << bit : 0;
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.GPIO* GPIO_GPIO(OmniDriver.GPIO* p) => p->GPIO_Constructor();
	internal unsafe static void GPIO_assign(OmniDriver.GPIO* p, OmniDriver.GPIO* other) => p->GPIO_copy_Constructor(other);
	internal unsafe static int GPIO_getValueBit(OmniDriver.GPIO* p, int bit) => p->getValueBit(bit);
	internal unsafe static void GPIO_setValueAllBits(OmniDriver.GPIO* p, OmniDriver.BitSet* bits) => p->setValueAllBits(bits);
	internal unsafe static void GPIO_setValueBitmask(OmniDriver.GPIO* p, short bitmask) => p->setValueBitmask(bitmask);
	internal unsafe static void GPIO_setValueBit(OmniDriver.GPIO* p, int bit, short value) => p->setValueBit(bit, value);
	internal unsafe static void GPIO_setDirectionAllBits(OmniDriver.GPIO* p, OmniDriver.BitSet* bits) => p->setDirectionAllBits(bits);
	internal unsafe static void GPIO_setDirectionBitmask(OmniDriver.GPIO* p, short bitmask) => p->setDirectionBitmask(bitmask);
	internal unsafe static void GPIO_setDirectionBit(OmniDriver.GPIO* p, int bit, short value) => p->setDirectionBit(bit, value);
	internal unsafe static int GPIO_getNumberOfPins(OmniDriver.GPIO* p) => p->getNumberOfPins();
	internal unsafe static void GPIO_setMuxAllBits(OmniDriver.GPIO* p, OmniDriver.BitSet* bits) => p->setMuxAllBits(bits);
	internal unsafe static void GPIO_setMuxBitmask(OmniDriver.GPIO* p, short bitmask) => p->setMuxBitmask(bitmask);
	internal unsafe static void GPIO_setMuxBit(OmniDriver.GPIO* p, int bit, short value) => p->setMuxBit(bit, value);
	internal unsafe static int GPIO_getTotalGPIOBits(OmniDriver.GPIO* p) => p->getTotalGPIOBits();
}
