/*
 * Owns one natively allocated BitSet object and relays bit operations to it. Construction follows
 * the same guarded allocate-and-construct sequence on NativeHeap as the other wrappers, with the
 * pointer overload also calling assign. Operations forward their arguments unchanged, except that
 * Int16 flags are narrowed to Byte and NETBitSet arguments are unwrapped to their native pointers.
 * Dispose releases the block.
 */
namespace OmniDriver
{
    using System;
    using System.Security.Permissions;

    public partial class NETBitSet : IDisposable
    {
        /// <summary>
        /// intersects and andNot read this field directly on other instances, which is allowed
        /// because they are members of the same class.
        /// </summary>
        private unsafe BitSet *_pBitSet;

        public unsafe NETBitSet(BitSet *pUnmanagedBitSet)
        {
            BitSet *pMemory = (BitSet *)NativeHeap.allocate(1124u);
            bool constructed = false;
            BitSet *pBitSet;
            try
            {
                pBitSet = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pBitSet = pBitSet;
            _pBitSet->assign(pUnmanagedBitSet);
        }

        public unsafe NETBitSet()
        {
            BitSet *pMemory = (BitSet *)NativeHeap.allocate(1124u);
            bool constructed = false;
            BitSet *pBitSet;
            try
            {
                pBitSet = (pMemory != null) ? pMemory->construct() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHeap.release(pMemory);
                }
            }
            _pBitSet = pBitSet;
        }

        public unsafe BitSet* getPointerToUnmanagedObject()
        {
            return _pBitSet;
        }

        public unsafe void flip(Int32 param0, Int32 param1)
        {
            _pBitSet->flip(param0, param1);
        }

        public unsafe void flip(Int32 param0)
        {
            _pBitSet->flip(param0);
        }

        public unsafe void set(Int32 param0, Int32 param1, Int16 param2)
        {
            // Unless the build enables overflow checking, the (Byte) cast keeps only the low eight
            // bits of param2, so 1 stays 1, 256 becomes 0 and -1 becomes 255 before reaching the
            // native call.
            _pBitSet->set(param0, param1, (Byte)param2);
        }

        public unsafe void set(Int32 param0, Int32 param1)
        {
            _pBitSet->set(param0, param1);
        }

        public unsafe void set(Int32 param0, Int16 param1)
        {
            // Same narrowing to Byte as above, applied to param1.
            _pBitSet->set(param0, (Byte)param1);
        }

        public unsafe void set(Int32 param0)
        {
            _pBitSet->set(param0);
        }

        public unsafe void clear()
        {
            _pBitSet->clear();
        }

        public unsafe void clear(Int32 param0, Int32 param1)
        {
            _pBitSet->clear(param0, param1);
        }

        public unsafe void clear(Int32 param0)
        {
            _pBitSet->clear(param0);
        }

        public unsafe Int16 get(Int32 param0)
        {
            return (_pBitSet->get(param0) );
        }

        public unsafe Int32 nextSetBit(Int32 param0)
        {
            return (_pBitSet->nextSetBit(param0) );
        }

        public unsafe Int32 nextClearBit(Int32 param0)
        {
            return (_pBitSet->nextClearBit(param0) );
        }

        public unsafe Int32 length()
        {
            return (_pBitSet->length() );
        }

        public unsafe Int16 isEmpty()
        {
            return (_pBitSet->isEmpty() );
        }

        public unsafe Int16 intersects(NETBitSet param0)
        {
            // Takes the other set's native pointer straight from its private field; a null param0
            // throws NullReferenceException before the native call.
            BitSet *pBitSet = param0._pBitSet;
            return (_pBitSet->intersects(pBitSet) );
        }

        public unsafe Int32 cardinality()
        {
            return (_pBitSet->cardinality() );
        }

        public unsafe void andNot(NETBitSet param0)
        {
            // Only this instance's native set is the receiver; param0's set is passed as the
            // argument.
            _pBitSet->andNot(param0._pBitSet);
        }

        /// <summary>
        /// Declared without override, so it does not replace Object.GetHashCode; callers must
        /// invoke it by name.
        /// </summary>
        public unsafe Int32 hashCode()
        {
            return (_pBitSet->hashCode() );
        }

        public unsafe Int32 size()
        {
            return (_pBitSet->size() );
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (_pBitSet != null)
            {
                NativeHeap.release(_pBitSet);
                _pBitSet = null;
            }
        }
    }
}
