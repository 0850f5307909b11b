// Stand-in for the native OmniDriver library's BitSet (not the product's code).
using System;

namespace OmniDriver
{
	// Behaves as java.util.BitSet does, over a fixed inline store of 64-bit words: bits beyond it
	// read clear, and setting or flipping one of them fails as it cannot grow.
	public unsafe struct BitSet
	{
		public const int BitsPerWord = 64;
		public const int Words = 140;
		public const int Capacity = Words * BitsPerWord;

		private fixed ulong words[Words];

		public BitSet* construct()
		{
			this = default;
			fixed (BitSet* self = &this)
			{
				return self;
			}
		}

		public void assign(BitSet* other) => this = *other;

		public void flip(int fromIndex, int toIndex)
		{
			CheckRange(fromIndex, toIndex);
			CheckCapacity(toIndex);
			for (var i = fromIndex; i < toIndex; i++)
			{
				flip(i);
			}
		}

		public void flip(int bitIndex) => Put(bitIndex, Bit(CheckIndex(bitIndex)) == 0);

		public void set(int fromIndex, int toIndex, byte value)
		{
			if (value != 0)
			{
				set(fromIndex, toIndex);
			}
			else
			{
				clear(fromIndex, toIndex);
			}
		}

		public void set(int fromIndex, int toIndex)
		{
			CheckRange(fromIndex, toIndex);
			CheckCapacity(toIndex);
			for (var i = fromIndex; i < toIndex; i++)
			{
				set(i);
			}
		}

		public void set(int bitIndex, byte value) => Put(CheckIndex(bitIndex), value != 0);

		public void set(int bitIndex) => Put(CheckIndex(bitIndex), true);

		public void clear() => this = default;

		public void clear(int fromIndex, int toIndex)
		{
			CheckRange(fromIndex, toIndex);
			for (var i = fromIndex; i < Math.Min(toIndex, Capacity); i++)
			{
				clear(i);
			}
		}

		public void clear(int bitIndex) => Put(CheckIndex(bitIndex), false);

		public short get(int bitIndex) => Bit(CheckIndex(bitIndex));

		public int nextSetBit(int fromIndex)
		{
			for (var i = CheckIndex(fromIndex); i < Capacity; i++)
			{
				if (Bit(i) != 0)
				{
					return i;
				}
			}
			return -1;
		}

		public int nextClearBit(int fromIndex)
		{
			var i = CheckIndex(fromIndex);
			while (Bit(i) != 0)
			{
				i++;
			}
			return i;
		}

		public int length()
		{
			for (var i = Capacity - 1; i >= 0; i--)
			{
				if (Bit(i) != 0)
				{
					return i + 1;
				}
			}
			return 0;
		}

		public short isEmpty() => (short)(length() == 0 ? 1 : 0);

		public short intersects(BitSet* other)
		{
			for (var w = 0; w < Words; w++)
			{
				if ((words[w] & other->words[w]) != 0)
				{
					return 1;
				}
			}
			return 0;
		}

		public int cardinality()
		{
			var count = 0;
			for (var i = 0; i < Capacity; i++)
			{
				count += Bit(i);
			}
			return count;
		}

		public void andNot(BitSet* other)
		{
			for (var w = 0; w < Words; w++)
			{
				words[w] &= ~other->words[w];
			}
		}

		// java.util.BitSet.hashCode over the words; the clear words above the highest set bit add nothing.
		public int hashCode()
		{
			long h = 1234;
			for (var w = Words - 1; w >= 0; w--)
			{
				h ^= (long)words[w] * (w + 1);
			}
			return (int)((h >> 32) ^ h);
		}

		/// <summary>
		/// Always the fixed 8960 bits (140 words of 64) in this stub, whereas the size of
		/// java.util.BitSet grows as bits beyond it are set.
		/// </summary>
		public int size() => Capacity;

		private short Bit(int bitIndex) => (short)(bitIndex < Capacity ? (int)(words[bitIndex / BitsPerWord] >> (bitIndex % BitsPerWord)) & 1 : 0);

		private void Put(int bitIndex, bool value)
		{
			if (bitIndex >= Capacity)
			{
				if (value)
				{
					CheckCapacity(bitIndex + 1);
				}
				return;
			}
			var mask = 1UL << (bitIndex % BitsPerWord);
			words[bitIndex / BitsPerWord] = value ? words[bitIndex / BitsPerWord] | mask : words[bitIndex / BitsPerWord] & ~mask;
		}

		/// <summary>
		/// A negative index throws ArgumentOutOfRangeException in this stub, where java.util.BitSet
		/// throws IndexOutOfBoundsException.
		/// </summary>
		private static int CheckIndex(int bitIndex) => bitIndex >= 0 ? bitIndex : throw new ArgumentOutOfRangeException(nameof(bitIndex), bitIndex, "bitIndex < 0");

		private static void CheckCapacity(int toIndex)
		{
			if (toIndex > Capacity)
			{
				throw new ArgumentOutOfRangeException(nameof(toIndex), toIndex, "beyond the BitSet's " + Capacity + " bits");
			}
		}

		private static void CheckRange(int fromIndex, int toIndex)
		{
			if (fromIndex < 0 || toIndex < fromIndex)
			{
				throw new ArgumentOutOfRangeException(nameof(fromIndex), fromIndex, "fromIndex < 0 or fromIndex > toIndex " + toIndex);
			}
		}
	}
}

internal static partial class NativeMethods
{
	internal unsafe static OmniDriver.BitSet* construct(OmniDriver.BitSet* p) => p->construct();
	internal unsafe static void assign(OmniDriver.BitSet* p, OmniDriver.BitSet* other) => p->assign(other);
	internal unsafe static void flip(OmniDriver.BitSet* p, int fromIndex, int toIndex) => p->flip(fromIndex, toIndex);
	internal unsafe static void flip(OmniDriver.BitSet* p, int bitIndex) => p->flip(bitIndex);
	internal unsafe static void set(OmniDriver.BitSet* p, int fromIndex, int toIndex, byte value) => p->set(fromIndex, toIndex, value);
	internal unsafe static void set(OmniDriver.BitSet* p, int fromIndex, int toIndex) => p->set(fromIndex, toIndex);
	internal unsafe static void set(OmniDriver.BitSet* p, int bitIndex, byte value) => p->set(bitIndex, value);
	internal unsafe static void set(OmniDriver.BitSet* p, int bitIndex) => p->set(bitIndex);
	internal unsafe static void clear(OmniDriver.BitSet* p) => p->clear();
	internal unsafe static void clear(OmniDriver.BitSet* p, int fromIndex, int toIndex) => p->clear(fromIndex, toIndex);
	internal unsafe static void clear(OmniDriver.BitSet* p, int bitIndex) => p->clear(bitIndex);
	internal unsafe static short get(OmniDriver.BitSet* p, int bitIndex) => p->get(bitIndex);
	internal unsafe static int nextSetBit(OmniDriver.BitSet* p, int fromIndex) => p->nextSetBit(fromIndex);
	internal unsafe static int nextClearBit(OmniDriver.BitSet* p, int fromIndex) => p->nextClearBit(fromIndex);
	internal unsafe static int length(OmniDriver.BitSet* p) => p->length();
	internal unsafe static short isEmpty(OmniDriver.BitSet* p) => p->isEmpty();
	internal unsafe static short intersects(OmniDriver.BitSet* p, OmniDriver.BitSet* other) => p->intersects(other);
	internal unsafe static int cardinality(OmniDriver.BitSet* p) => p->cardinality();
	internal unsafe static void andNot(OmniDriver.BitSet* p, OmniDriver.BitSet* other) => p->andNot(other);
	internal unsafe static int hashCode(OmniDriver.BitSet* p) => p->hashCode();
	internal unsafe static int size(OmniDriver.BitSet* p) => p->size();
}
