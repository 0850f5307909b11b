/*
 * Gives managed callers access to native driver objects through IDisposable classes. Each class
 * owns one block from Module1.@new, built in place by the matching Module1 Construct routine and
 * released by Module1.delete. Every public method passes the owned pointer and any arguments to
 * one Module1 function and returns its result unchanged, so the classes keep no state beyond that
 * pointer. Constructors that take a native pointer build a fresh object first, then pass both to
 * the Assign routine, and never store the given pointer. The three opaque structs only provide
 * copy and erase hooks that forward to native copy-construct and destruct routines.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Opaque 16-byte value with no managed fields. Managed code never reads its bytes and only handles
/// it by pointer, so its contents are defined entirely by the native routines that Copy and Erase
/// call.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct CoefficientsArray
{
    /// <summary>
    /// Hands both pointers, target first, to the native copy-construct routine. dst and src must
    /// each address storage sized for this type; nothing is checked or allocated on the managed
    /// side.
    /// </summary>
    [SpecialName]
    unsafe public static void Copy(CoefficientsArray* dst, CoefficientsArray* src)
    {
        Module1.CoefficientsArray_CopyConstruct(dst, src);
    }

    /// <summary>
    /// Runs the native destruct routine on the value where it lies. This method does not free the
    /// storage itself, so whoever supplied the pointer still owns that memory.
    /// </summary>
    [SpecialName]
    unsafe public static void Erase(CoefficientsArray* value)
    {
        Module1.CoefficientsArray_Destruct(value);
    }
}

/// <summary>
/// Opaque 8-byte value handled only by pointer, with the same Copy and Erase pair as
/// CoefficientsArray but forwarding to its own native routines.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct JStringArray
{
    /// <summary>
    /// Copies src into dst through the native copy-construct routine; both pointers must address
    /// 8-byte blocks of this type.
    /// </summary>
    [SpecialName]
    unsafe public static void Copy(JStringArray* dst, JStringArray* src)
    {
        Module1.JStringArray_CopyConstruct(dst, src);
    }

    /// <summary>
    /// Destroys the value in place through the native routine and leaves the memory behind the
    /// pointer with its owner.
    /// </summary>
    [SpecialName]
    unsafe public static void Erase(JStringArray* value)
    {
        Module1.JStringArray_Destruct(value);
    }
}

/// <summary>
/// The same 8 bytes as JStringArray, but its hooks call the FloatArray routines. Values of the two
/// types therefore reach different native code even though their sizes match.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct FloatArray
{
    /// <summary>
    /// Copy-constructs dst from src through the native routine, with no managed checks on either
    /// pointer.
    /// </summary>
    [SpecialName]
    unsafe public static void Copy(FloatArray* dst, FloatArray* src)
    {
        Module1.FloatArray_CopyConstruct(dst, src);
    }

    /// <summary>
    /// Destructs in place; releasing the memory is left to whoever owns the pointer.
    /// </summary>
    [SpecialName]
    unsafe public static void Erase(FloatArray* value)
    {
        Module1.FloatArray_Destruct(value);
    }
}

namespace OmniDriver
{
    public partial class CCoExternalTemperatureWrapper : IDisposable
    {
        unsafe private ExternalTemperatureWrapper* _pExternalTemperatureWrapper;

        /// <summary>
        /// Builds an independent native object, then hands it and the given pointer to the native
        /// Assign routine. The wrapper owns its own block, while the caller keeps sole ownership of
        /// pUnmanagedExternalTemperatureWrapper, which is neither stored nor deleted here.
        /// </summary>
        unsafe public CCoExternalTemperatureWrapper(ExternalTemperatureWrapper* pUnmanagedExternalTemperatureWrapper)
        {
            // Requests a fixed 1028-byte block from the native allocator. The block must be at
            // least as large as what ExternalTemperatureWrapper_Construct writes; the cast only
            // retypes the raw memory.
            ExternalTemperatureWrapper* pMemory = (ExternalTemperatureWrapper*)Module1.@new(1028);
            // Remains false only if Construct throws, which is the one case the finally block has
            // to clean up.
            bool constructed = false;
            try
            {
                // Construction runs only on a non-null block. If @new returned null, the field
                // becomes null, the flag is still set, and finally deletes nothing.
                _pExternalTemperatureWrapper = pMemory != null ? Module1.ExternalTemperatureWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block when Construct threw, so a failed construction does not leak
                // the 1028 bytes. On success the block belongs to the field and must live until
                // Dispose.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            // Placed after the try/finally, so it runs only once construction has succeeded. The
            // newly owned object is the first argument and the caller's object the second.
            Module1.ExternalTemperatureWrapper_Assign(_pExternalTemperatureWrapper, pUnmanagedExternalTemperatureWrapper);
        }

        /// <summary>
        /// Default constructor: the same allocation and failure cleanup as the pointer constructor,
        /// without Assign, so the object keeps whatever state Construct gives it.
        /// </summary>
        unsafe public CCoExternalTemperatureWrapper()
        {
            ExternalTemperatureWrapper* pMemory = (ExternalTemperatureWrapper*)Module1.@new(1028);
            bool constructed = false;
            try
            {
                _pExternalTemperatureWrapper = pMemory != null ? Module1.ExternalTemperatureWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Returns the owned pointer itself. The caller must not delete it, and it becomes null
        /// once Dispose runs.
        /// </summary>
        unsafe public ExternalTemperatureWrapper* getPointerToUnmanagedObject()
        {
            return _pExternalTemperatureWrapper;
        }

        /// <summary>
        /// Returns the native double unchanged; managed code does no conversion or caching.
        /// </summary>
        unsafe public double getExternalTemperatureCelsius()
        {
            return Module1.ExternalTemperatureWrapper_getExternalTemperatureCelsius(_pExternalTemperatureWrapper);
        }

        /// <summary>
        /// Standard dispose pattern: release the native block first, then tell the garbage
        /// collector no finalization is needed for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs the same release whether disposing is true or false, because the flag is never
        /// read. A derived override that skips this base call leaves the native block allocated.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls harmless: a second call finds the field already null
            // and does nothing.
            if (_pExternalTemperatureWrapper != null)
            {
                Module1.delete(_pExternalTemperatureWrapper);
                // Clearing the field after delete prevents the same block from being deleted
                // twice.
                _pExternalTemperatureWrapper = null;
            }
        }
    }
}
namespace OmniDriver
{
    public partial class CCoTriggerSource : IDisposable
    {
        /// <summary>
        /// Owned native TriggerSource. Other wrappers receive it through
        /// getPointerToUnmanagedObject, so disposing this wrapper leaves any holder of that pointer
        /// with a freed block.
        /// </summary>
        unsafe private TriggerSource* _pTriggerSource;

        /// <summary>
        /// Same build-then-Assign sequence as CCoExternalTemperatureWrapper, using the
        /// TriggerSource routines; the given pointer stays the caller's.
        /// </summary>
        unsafe public CCoTriggerSource(TriggerSource* pUnmanagedTriggerSource)
        {
            // Allocates 1052 bytes for the TriggerSource built below; a null result leaves the
            // field null without throwing.
            TriggerSource* pMemory = (TriggerSource*)Module1.@new(1052);
            bool constructed = false;
            try
            {
                _pTriggerSource = pMemory != null ? Module1.TriggerSource_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Deletes the raw block only when TriggerSource_Construct threw before the flag
                // was set.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            // Runs only after construction succeeded; native code decides what Assign takes from
            // the caller's object.
            Module1.TriggerSource_Assign(_pTriggerSource, pUnmanagedTriggerSource);
        }

        /// <summary>
        /// Allocates, constructs in place and cleans up on failure, with no Assign step.
        /// </summary>
        unsafe public CCoTriggerSource()
        {
            TriggerSource* pMemory = (TriggerSource*)Module1.@new(1052);
            bool constructed = false;
            try
            {
                _pTriggerSource = pMemory != null ? Module1.TriggerSource_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// CCoInternalTrigger.setTriggerSource reads the pointer through this method to pass this
        /// object into native code; ownership does not move.
        /// </summary>
        unsafe public TriggerSource* getPointerToUnmanagedObject()
        {
            return _pTriggerSource;
        }

        /// <summary>
        /// Returns the native mode value as is; managed code gives the int no meaning.
        /// </summary>
        unsafe public int getMode()
        {
            return Module1.TriggerSource_getMode(_pTriggerSource);
        }

        /// <summary>
        /// Compares two owned native objects by handing both pointers to native code. that must be
        /// non-null, and either side passes a null pointer if it has already been disposed.
        /// </summary>
        unsafe public short equals(CCoTriggerSource that)
        {
            // Reads the other instance's private field directly, which C# allows within the same
            // class, rather than calling getPointerToUnmanagedObject.
            TriggerSource* pThat = that._pTriggerSource;
            // The short result is returned exactly as native code produces it, with no conversion
            // to bool.
            return Module1.TriggerSource_equals(_pTriggerSource, pThat);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            // Same double-release guard as in the other wrappers: only a non-null pointer is
            // deleted, and the field is then cleared.
            if (_pTriggerSource != null)
            {
                Module1.delete(_pTriggerSource);
                _pTriggerSource = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoInternalTrigger : IDisposable
    {
        /// <summary>
        /// Owned native InternalTrigger, allocated as 1044 bytes and released by Dispose.
        /// </summary>
        unsafe private InternalTrigger* _pInternalTrigger;

        /// <summary>
        /// Builds its own InternalTrigger, then passes it with the caller's pointer to
        /// InternalTrigger_Assign; the caller's object is neither stored nor freed.
        /// </summary>
        unsafe public CCoInternalTrigger(InternalTrigger* pUnmanagedInternalTrigger)
        {
            InternalTrigger* pMemory = (InternalTrigger*)Module1.@new(1044);
            bool constructed = false;
            try
            {
                _pInternalTrigger = pMemory != null ? Module1.InternalTrigger_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Cleanup path for a throwing InternalTrigger_Construct; after success, ownership
                // rests with the field.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.InternalTrigger_Assign(_pInternalTrigger, pUnmanagedInternalTrigger);
        }

        /// <summary>
        /// Default constructor with the same allocation and cleanup as above and no Assign.
        /// </summary>
        unsafe public CCoInternalTrigger()
        {
            InternalTrigger* pMemory = (InternalTrigger*)Module1.@new(1044);
            bool constructed = false;
            try
            {
                _pInternalTrigger = pMemory != null ? Module1.InternalTrigger_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// The pointer handed out stays owned by this wrapper and is null after Dispose.
        /// </summary>
        unsafe public InternalTrigger* getPointerToUnmanagedObject()
        {
            return _pInternalTrigger;
        }

        /// <summary>
        /// Forwards the period unchecked against the minimum, maximum and increment getters and
        /// reports no status, unlike the int-returning setter on CCoInternalTriggerWrapper.
        /// </summary>
        unsafe public void setInternalTriggerPeriodMicros(int param0)
        {
            Module1.InternalTrigger_setInternalTriggerPeriodMicros(_pInternalTrigger, param0);
        }

        /// <summary>
        /// The limit getters return native values as is. The setter does not consult them, so a
        /// caller who wants to stay within range must read them first.
        /// </summary>
        unsafe public int getInternalTriggerPeriodMinimum()
        {
            return Module1.InternalTrigger_getInternalTriggerPeriodMinimum(_pInternalTrigger);
        }

        unsafe public int getInternalTriggerPeriodMaximum()
        {
            return Module1.InternalTrigger_getInternalTriggerPeriodMaximum(_pInternalTrigger);
        }

        unsafe public int getInternalTriggerPeriodIncrement()
        {
            return Module1.InternalTrigger_getInternalTriggerPeriodIncrement(_pInternalTrigger);
        }

        /// <summary>
        /// Passes the pointer owned by param0, and param0 keeps ownership. A null param0 throws
        /// NullReferenceException here, and a disposed one passes a null pointer.
        /// </summary>
        unsafe public void setTriggerSource(CCoTriggerSource param0)
        {
            Module1.InternalTrigger_setTriggerSource(_pInternalTrigger, param0.getPointerToUnmanagedObject());
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pInternalTrigger != null)
            {
                // Frees the InternalTrigger once; later calls see null and skip.
                Module1.delete(_pInternalTrigger);
                _pInternalTrigger = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoInternalTriggerWrapper : IDisposable
    {
        /// <summary>
        /// Owned native InternalTriggerWrapper of 1052 bytes, freed by Dispose.
        /// </summary>
        unsafe private InternalTriggerWrapper* _pInternalTriggerWrapper;

        /// <summary>
        /// Builds its own object, then passes it with the caller's pointer to the Assign routine;
        /// the caller's object stays caller-owned.
        /// </summary>
        unsafe public CCoInternalTriggerWrapper(InternalTriggerWrapper* pUnmanagedInternalTriggerWrapper)
        {
            InternalTriggerWrapper* pMemory = (InternalTriggerWrapper*)Module1.@new(1052);
            bool constructed = false;
            try
            {
                _pInternalTriggerWrapper = pMemory != null ? Module1.InternalTriggerWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Releases the raw block only if InternalTriggerWrapper_Construct threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.InternalTriggerWrapper_Assign(_pInternalTriggerWrapper, pUnmanagedInternalTriggerWrapper);
        }

        /// <summary>
        /// Default construction without Assign, using the same failure cleanup.
        /// </summary>
        unsafe public CCoInternalTriggerWrapper()
        {
            InternalTriggerWrapper* pMemory = (InternalTriggerWrapper*)Module1.@new(1052);
            bool constructed = false;
            try
            {
                _pInternalTriggerWrapper = pMemory != null ? Module1.InternalTriggerWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Returns the owned pointer; the caller must not free it.
        /// </summary>
        unsafe public InternalTriggerWrapper* getPointerToUnmanagedObject()
        {
            return _pInternalTriggerWrapper;
        }

        /// <summary>
        /// Returns the native int result of setting the period so callers can inspect it; the value
        /// is passed on without range checks.
        /// </summary>
        unsafe public int setInternalTriggerPeriodMicros(int microseconds)
        {
            return Module1.InternalTriggerWrapper_setInternalTriggerPeriodMicros(_pInternalTriggerWrapper, microseconds);
        }

        /// <summary>
        /// Reads back the period exactly as native code reports it.
        /// </summary>
        unsafe public int getInternalTriggerPeriodMicros()
        {
            return Module1.InternalTriggerWrapper_getInternalTriggerPeriodMicros(_pInternalTriggerWrapper);
        }

        /// <summary>
        /// Each limit getter returns its native int unchanged; no managed code combines or checks
        /// them.
        /// </summary>
        unsafe public int getInternalTriggerPeriodMinimum()
        {
            return Module1.InternalTriggerWrapper_getInternalTriggerPeriodMinimum(_pInternalTriggerWrapper);
        }

        unsafe public int getInternalTriggerPeriodMaximum()
        {
            return Module1.InternalTriggerWrapper_getInternalTriggerPeriodMaximum(_pInternalTriggerWrapper);
        }

        unsafe public int getInternalTriggerPeriodIncrement()
        {
            return Module1.InternalTriggerWrapper_getInternalTriggerPeriodIncrement(_pInternalTriggerWrapper);
        }

        /// <summary>
        /// Selects the trigger source by an integer code rather than a CCoTriggerSource object, so
        /// no other wrapper's lifetime is involved; the native int result is returned.
        /// </summary>
        unsafe public int setTriggerSource(int triggerSourceCode)
        {
            return Module1.InternalTriggerWrapper_setTriggerSource(_pInternalTriggerWrapper, triggerSourceCode);
        }

        /// <summary>
        /// Returns the current source code as an int with no managed mapping.
        /// </summary>
        unsafe public int getTriggerSource()
        {
            return Module1.InternalTriggerWrapper_getTriggerSource(_pInternalTriggerWrapper);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pInternalTriggerWrapper != null)
            {
                // Single release of the owned block, guarded by the null check above.
                Module1.delete(_pInternalTriggerWrapper);
                _pInternalTriggerWrapper = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoPixelBinning : IDisposable
    {
        /// <summary>
        /// Owned native PixelBinning of 1044 bytes.
        /// </summary>
        unsafe private PixelBinning* _pPixelBinning;

        /// <summary>
        /// Builds its own PixelBinning, then applies PixelBinning_Assign with the caller's pointer,
        /// which is not kept.
        /// </summary>
        unsafe public CCoPixelBinning(PixelBinning* pUnmanagedPixelBinning)
        {
            PixelBinning* pMemory = (PixelBinning*)Module1.@new(1044);
            bool constructed = false;
            try
            {
                _pPixelBinning = pMemory != null ? Module1.PixelBinning_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block only when PixelBinning_Construct threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.PixelBinning_Assign(_pPixelBinning, pUnmanagedPixelBinning);
        }

        /// <summary>
        /// Default constructor: allocation and construction only, no Assign.
        /// </summary>
        unsafe public CCoPixelBinning()
        {
            PixelBinning* pMemory = (PixelBinning*)Module1.@new(1044);
            bool constructed = false;
            try
            {
                _pPixelBinning = pMemory != null ? Module1.PixelBinning_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// The returned pointer remains owned here and becomes null after Dispose.
        /// </summary>
        unsafe public PixelBinning* getPointerToUnmanagedObject()
        {
            return _pPixelBinning;
        }

        /// <summary>
        /// Returns the current factor as native code reports it.
        /// </summary>
        unsafe public int getPixelBinningFactor()
        {
            return Module1.PixelBinning_getPixelBinningFactor(_pPixelBinning);
        }

        /// <summary>
        /// The minimum and maximum getters pass native values through; setPixelBinningFactor does
        /// not consult them.
        /// </summary>
        unsafe public int getMaximumBinningFactor()
        {
            return Module1.PixelBinning_getMaximumBinningFactor(_pPixelBinning);
        }

        unsafe public int getMinimumBinningFactor()
        {
            return Module1.PixelBinning_getMinimumBinningFactor(_pPixelBinning);
        }

        /// <summary>
        /// Sets the factor with no return value and no managed range check.
        /// </summary>
        unsafe public void setPixelBinningFactor(int param0)
        {
            Module1.PixelBinning_setPixelBinningFactor(_pPixelBinning, param0);
        }

        /// <summary>
        /// Asks native code for the pixel count of whatever factor is passed, independent of the
        /// stored factor; managed code imposes no call order relative to setPixelBinningFactor.
        /// </summary>
        unsafe public int getPixelCountForBinningFactor(int param0)
        {
            return Module1.PixelBinning_getPixelCountForBinningFactor(_pPixelBinning, param0);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pPixelBinning != null)
            {
                // Deletes the PixelBinning once and clears the field against a second delete.
                Module1.delete(_pPixelBinning);
                _pPixelBinning = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoPixelBinningWrapper : IDisposable
    {
        /// <summary>
        /// Owned native PixelBinningWrapper of 1048 bytes.
        /// </summary>
        unsafe private PixelBinningWrapper* _pPixelBinningWrapper;

        /// <summary>
        /// Build-then-Assign constructor; the caller's pointer is neither stored nor freed.
        /// </summary>
        unsafe public CCoPixelBinningWrapper(PixelBinningWrapper* pUnmanagedPixelBinningWrapper)
        {
            // A 1048-byte block, checked for null before construction runs.
            PixelBinningWrapper* pMemory = (PixelBinningWrapper*)Module1.@new(1048);
            bool constructed = false;
            try
            {
                _pPixelBinningWrapper = pMemory != null ? Module1.PixelBinningWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Cleanup for a throwing PixelBinningWrapper_Construct.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.PixelBinningWrapper_Assign(_pPixelBinningWrapper, pUnmanagedPixelBinningWrapper);
        }

        /// <summary>
        /// Default constructor without the Assign step.
        /// </summary>
        unsafe public CCoPixelBinningWrapper()
        {
            PixelBinningWrapper* pMemory = (PixelBinningWrapper*)Module1.@new(1048);
            bool constructed = false;
            try
            {
                _pPixelBinningWrapper = pMemory != null ? Module1.PixelBinningWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Hands out the owned pointer without transferring ownership.
        /// </summary>
        unsafe public PixelBinningWrapper* getPointerToUnmanagedObject()
        {
            return _pPixelBinningWrapper;
        }

        unsafe public int getPixelBinningFactor()
        {
            return Module1.PixelBinningWrapper_getPixelBinningFactor(_pPixelBinningWrapper);
        }

        unsafe public int getMaximumBinningFactor()
        {
            return Module1.PixelBinningWrapper_getMaximumBinningFactor(_pPixelBinningWrapper);
        }

        unsafe public int getMinimumBinningFactor()
        {
            return Module1.PixelBinningWrapper_getMinimumBinningFactor(_pPixelBinningWrapper);
        }

        /// <summary>
        /// Unlike CCoPixelBinning, returns the native int result of the set call; the factor is
        /// forwarded unchecked.
        /// </summary>
        unsafe public int setPixelBinningFactor(int factor)
        {
            return Module1.PixelBinningWrapper_setPixelBinningFactor(_pPixelBinningWrapper, factor);
        }

        /// <summary>
        /// Queries the pixel count for any given factor without changing the stored one on the
        /// managed side.
        /// </summary>
        unsafe public int getPixelCountForBinningFactor(int factor)
        {
            return Module1.PixelBinningWrapper_getPixelCountForBinningFactor(_pPixelBinningWrapper, factor);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pPixelBinningWrapper != null)
            {
                // One-time release of the owned block.
                Module1.delete(_pPixelBinningWrapper);
                _pPixelBinningWrapper = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoSpectrumTypeWrapper : IDisposable
    {
        /// <summary>
        /// Owned native SpectrumTypeWrapper of 1028 bytes.
        /// </summary>
        unsafe private SpectrumTypeWrapper* _pSpectrumTypeWrapper;

        /// <summary>
        /// Constructs its own object, then passes it with the caller's pointer to
        /// SpectrumTypeWrapper_Assign.
        /// </summary>
        unsafe public CCoSpectrumTypeWrapper(SpectrumTypeWrapper* pUnmanagedSpectrumTypeWrapper)
        {
            // Allocates 1028 bytes; construction is skipped if the result is null.
            SpectrumTypeWrapper* pMemory = (SpectrumTypeWrapper*)Module1.@new(1028);
            bool constructed = false;
            try
            {
                _pSpectrumTypeWrapper = pMemory != null ? Module1.SpectrumTypeWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the block only when construction threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.SpectrumTypeWrapper_Assign(_pSpectrumTypeWrapper, pUnmanagedSpectrumTypeWrapper);
        }

        /// <summary>
        /// Default constructor: construct in place with no Assign.
        /// </summary>
        unsafe public CCoSpectrumTypeWrapper()
        {
            SpectrumTypeWrapper* pMemory = (SpectrumTypeWrapper*)Module1.@new(1028);
            bool constructed = false;
            try
            {
                _pSpectrumTypeWrapper = pMemory != null ? Module1.SpectrumTypeWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// The pointer stays owned by this wrapper.
        /// </summary>
        unsafe public SpectrumTypeWrapper* getPointerToUnmanagedObject()
        {
            return _pSpectrumTypeWrapper;
        }

        /// <summary>
        /// Forwards the type as a plain int and returns nothing, so managed code cannot see whether
        /// native code accepted it.
        /// </summary>
        unsafe public void setSpectrumType(int spectrumType)
        {
            Module1.SpectrumTypeWrapper_setSpectrumType(_pSpectrumTypeWrapper, spectrumType);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSpectrumTypeWrapper != null)
            {
                // Releases the owned object once and nulls the field.
                Module1.delete(_pSpectrumTypeWrapper);
                _pSpectrumTypeWrapper = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoThermoElectric : IDisposable
    {
        /// <summary>
        /// Owned native ThermoElectric of 1068 bytes.
        /// </summary>
        unsafe private ThermoElectric* _pThermoElectric;

        /// <summary>
        /// Builds its own ThermoElectric, then runs ThermoElectric_Assign with the caller's
        /// pointer, which stays caller-owned.
        /// </summary>
        unsafe public CCoThermoElectric(ThermoElectric* pUnmanagedThermoElectric)
        {
            ThermoElectric* pMemory = (ThermoElectric*)Module1.@new(1068);
            bool constructed = false;
            try
            {
                _pThermoElectric = pMemory != null ? Module1.ThermoElectric_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block if ThermoElectric_Construct threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.ThermoElectric_Assign(_pThermoElectric, pUnmanagedThermoElectric);
        }

        /// <summary>
        /// Default constructor without Assign.
        /// </summary>
        unsafe public CCoThermoElectric()
        {
            ThermoElectric* pMemory = (ThermoElectric*)Module1.@new(1068);
            bool constructed = false;
            try
            {
                _pThermoElectric = pMemory != null ? Module1.ThermoElectric_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Returns the owned pointer; it is null after Dispose.
        /// </summary>
        unsafe public ThermoElectric* getPointerToUnmanagedObject()
        {
            return _pThermoElectric;
        }

        /// <summary>
        /// Returns the native int unchanged.
        /// </summary>
        unsafe public int getSaturationIntensity()
        {
            return Module1.ThermoElectric_getSaturationIntensity(_pThermoElectric);
        }

        /// <summary>
        /// Passes the short flag as given; this class offers no matching getter, unlike
        /// CCoThermoElectricWrapper.
        /// </summary>
        unsafe public void setTECEnable(short param0)
        {
            Module1.ThermoElectric_setTECEnable(_pThermoElectric, param0);
        }

        /// <summary>
        /// Forwards the short flag with no status returned.
        /// </summary>
        unsafe public void setFanEnable(short param0)
        {
            Module1.ThermoElectric_setFanEnable(_pThermoElectric, param0);
        }

        /// <summary>
        /// Reads the current detector temperature as a native double.
        /// </summary>
        unsafe public double getDetectorTemperatureCelsius()
        {
            return Module1.ThermoElectric_getDetectorTemperatureCelsius(_pThermoElectric);
        }

        /// <summary>
        /// Returns the set point native code holds, which may differ from the current temperature
        /// read above.
        /// </summary>
        unsafe public double getDetectorTemperatureSetPointCelsius()
        {
            return Module1.ThermoElectric_getDetectorTemperatureSetPointCelsius(_pThermoElectric);
        }

        /// <summary>
        /// Forwards the set point unchecked against the minimum, maximum and increment getters.
        /// </summary>
        unsafe public void setDetectorSetPointCelsius(double param0)
        {
            Module1.ThermoElectric_setDetectorSetPointCelsius(_pThermoElectric, param0);
        }

        /// <summary>
        /// The set point limit getters pass native doubles through unchanged.
        /// </summary>
        unsafe public double getSetPointMinimumCelsius()
        {
            return Module1.ThermoElectric_getSetPointMinimumCelsius(_pThermoElectric);
        }

        unsafe public double getSetPointMaximumCelsius()
        {
            return Module1.ThermoElectric_getSetPointMaximumCelsius(_pThermoElectric);
        }

        unsafe public double getSetPointIncrementCelsius()
        {
            return Module1.ThermoElectric_getSetPointIncrementCelsius(_pThermoElectric);
        }

        /// <summary>
        /// Returns the native short as is, without converting it to bool.
        /// </summary>
        unsafe public short isSaveTECStateEnabled()
        {
            return Module1.ThermoElectric_isSaveTECStateEnabled(_pThermoElectric);
        }

        /// <summary>
        /// Triggers the native save; no result reaches managed code.
        /// </summary>
        unsafe public void saveTECState()
        {
            Module1.ThermoElectric_saveTECState(_pThermoElectric);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pThermoElectric != null)
            {
                // Deletes the ThermoElectric once; later Dispose calls skip it.
                Module1.delete(_pThermoElectric);
                _pThermoElectric = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class CCoThermoElectricWrapper : IDisposable
    {
        /// <summary>
        /// Owned native ThermoElectricWrapper of 1084 bytes.
        /// </summary>
        unsafe private ThermoElectricWrapper* _pThermoElectricWrapper;

        /// <summary>
        /// Build-then-Assign constructor; the given pointer is not retained.
        /// </summary>
        unsafe public CCoThermoElectricWrapper(ThermoElectricWrapper* pUnmanagedThermoElectricWrapper)
        {
            ThermoElectricWrapper* pMemory = (ThermoElectricWrapper*)Module1.@new(1084);
            bool constructed = false;
            try
            {
                _pThermoElectricWrapper = pMemory != null ? Module1.ThermoElectricWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Cleanup for a throwing ThermoElectricWrapper_Construct.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.ThermoElectricWrapper_Assign(_pThermoElectricWrapper, pUnmanagedThermoElectricWrapper);
        }

        /// <summary>
        /// Default construction with no Assign.
        /// </summary>
        unsafe public CCoThermoElectricWrapper()
        {
            ThermoElectricWrapper* pMemory = (ThermoElectricWrapper*)Module1.@new(1084);
            bool constructed = false;
            try
            {
                _pThermoElectricWrapper = pMemory != null ? Module1.ThermoElectricWrapper_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// The pointer handed out remains owned here.
        /// </summary>
        unsafe public ThermoElectricWrapper* getPointerToUnmanagedObject()
        {
            return _pThermoElectricWrapper;
        }

        unsafe public int getSaturationIntensity()
        {
            return Module1.ThermoElectricWrapper_getSaturationIntensity(_pThermoElectricWrapper);
        }

        /// <summary>
        /// Forwards the flag; getTECEnable reads the state back through a separate native call.
        /// </summary>
        unsafe public void setTECEnable(short enable)
        {
            Module1.ThermoElectricWrapper_setTECEnable(_pThermoElectricWrapper, enable);
        }

        /// <summary>
        /// Returns the native short flag unchanged.
        /// </summary>
        unsafe public short getTECEnable()
        {
            return Module1.ThermoElectricWrapper_getTECEnable(_pThermoElectricWrapper);
        }

        /// <summary>
        /// Forwards the fan flag; getFanEnable is the matching read.
        /// </summary>
        unsafe public void setFanEnable(short enable)
        {
            Module1.ThermoElectricWrapper_setFanEnable(_pThermoElectricWrapper, enable);
        }

        /// <summary>
        /// Returns the native fan flag as a short.
        /// </summary>
        unsafe public short getFanEnable()
        {
            return Module1.ThermoElectricWrapper_getFanEnable(_pThermoElectricWrapper);
        }

        unsafe public double getDetectorTemperatureCelsius()
        {
            return Module1.ThermoElectricWrapper_getDetectorTemperatureCelsius(_pThermoElectricWrapper);
        }

        unsafe public double getDetectorTemperatureSetPointCelsius()
        {
            return Module1.ThermoElectricWrapper_getDetectorTemperatureSetPointCelsius(_pThermoElectricWrapper);
        }

        /// <summary>
        /// Forwards the set point without managed range checks.
        /// </summary>
        unsafe public void setDetectorSetPointCelsius(double point)
        {
            Module1.ThermoElectricWrapper_setDetectorSetPointCelsius(_pThermoElectricWrapper, point);
        }

        /// <summary>
        /// A separate native getter from getDetectorTemperatureSetPointCelsius; the two are
        /// distinct native calls and are not reconciled in managed code.
        /// </summary>
        unsafe public double getDetectorSetPointCelsius()
        {
            return Module1.ThermoElectricWrapper_getDetectorSetPointCelsius(_pThermoElectricWrapper);
        }

        unsafe public double getSetPointMinimumCelsius()
        {
            return Module1.ThermoElectricWrapper_getSetPointMinimumCelsius(_pThermoElectricWrapper);
        }

        unsafe public double getSetPointMaximumCelsius()
        {
            return Module1.ThermoElectricWrapper_getSetPointMaximumCelsius(_pThermoElectricWrapper);
        }

        unsafe public double getSetPointIncrementCelsius()
        {
            return Module1.ThermoElectricWrapper_getSetPointIncrementCelsius(_pThermoElectricWrapper);
        }

        /// <summary>
        /// Returns the native short flag unchanged.
        /// </summary>
        unsafe public short isSaveTECStateEnabled()
        {
            return Module1.ThermoElectricWrapper_isSaveTECStateEnabled(_pThermoElectricWrapper);
        }

        /// <summary>
        /// Calls the native save routine, with no result returned.
        /// </summary>
        unsafe public void saveTECState()
        {
            Module1.ThermoElectricWrapper_saveTECState(_pThermoElectricWrapper);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pThermoElectricWrapper != null)
            {
                // Single release of the owned block.
                Module1.delete(_pThermoElectricWrapper);
                _pThermoElectricWrapper = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class NETCoefficients : IDisposable
    {
        /// <summary>
        /// Owned native Coefficients of 1284 bytes, the largest block in this file.
        /// </summary>
        unsafe private Coefficients* _pCoefficients;

        /// <summary>
        /// Builds its own Coefficients, then passes it with the caller's pointer to
        /// Coefficients_Assign; the caller's object is neither stored nor freed.
        /// </summary>
        unsafe public NETCoefficients(Coefficients* pUnmanagedCoefficients)
        {
            Coefficients* pMemory = (Coefficients*)Module1.@new(1284);
            bool constructed = false;
            try
            {
                _pCoefficients = pMemory != null ? Module1.Coefficients_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block when Coefficients_Construct threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.Coefficients_Assign(_pCoefficients, pUnmanagedCoefficients);
        }

        /// <summary>
        /// Default constructor: values start as Coefficients_Construct leaves them.
        /// </summary>
        unsafe public NETCoefficients()
        {
            Coefficients* pMemory = (Coefficients*)Module1.@new(1284);
            bool constructed = false;
            try
            {
                _pCoefficients = pMemory != null ? Module1.Coefficients_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Returns the owned pointer without transferring ownership.
        /// </summary>
        unsafe public Coefficients* getPointerToUnmanagedObject()
        {
            return _pCoefficients;
        }

        /// <summary>
        /// Each Wl and Nl getter and setter pair reads or writes one native double; managed code
        /// does no validation and keeps no cache.
        /// </summary>
        unsafe public double getWlIntercept()
        {
            return Module1.Coefficients_getWlIntercept(_pCoefficients);
        }

        /// <summary>
        /// Writes the value straight through; a later getWlIntercept returns whatever native code
        /// then holds.
        /// </summary>
        unsafe public void setWlIntercept(double value)
        {
            Module1.Coefficients_setWlIntercept(_pCoefficients, value);
        }

        unsafe public double getWlFirst()
        {
            return Module1.Coefficients_getWlFirst(_pCoefficients);
        }

        unsafe public void setWlFirst(double value)
        {
            Module1.Coefficients_setWlFirst(_pCoefficients, value);
        }

        unsafe public double getWlSecond()
        {
            return Module1.Coefficients_getWlSecond(_pCoefficients);
        }

        unsafe public void setWlSecond(double value)
        {
            Module1.Coefficients_setWlSecond(_pCoefficients, value);
        }

        unsafe public double getWlThird()
        {
            return Module1.Coefficients_getWlThird(_pCoefficients);
        }

        unsafe public void setWlThird(double value)
        {
            Module1.Coefficients_setWlThird(_pCoefficients, value);
        }

        /// <summary>
        /// The eight NlCoef pairs, numbered 0 to 7, are independent native calls; nothing here ties
        /// how many are used to getNlOrder.
        /// </summary>
        unsafe public double getNlCoef0()
        {
            return Module1.Coefficients_getNlCoef0(_pCoefficients);
        }

        unsafe public void setNlCoef0(double value)
        {
            Module1.Coefficients_setNlCoef0(_pCoefficients, value);
        }

        unsafe public double getNlCoef1()
        {
            return Module1.Coefficients_getNlCoef1(_pCoefficients);
        }

        unsafe public void setNlCoef1(double value)
        {
            Module1.Coefficients_setNlCoef1(_pCoefficients, value);
        }

        unsafe public double getNlCoef2()
        {
            return Module1.Coefficients_getNlCoef2(_pCoefficients);
        }

        unsafe public void setNlCoef2(double value)
        {
            Module1.Coefficients_setNlCoef2(_pCoefficients, value);
        }

        unsafe public double getNlCoef3()
        {
            return Module1.Coefficients_getNlCoef3(_pCoefficients);
        }

        unsafe public void setNlCoef3(double value)
        {
            Module1.Coefficients_setNlCoef3(_pCoefficients, value);
        }

        unsafe public double getNlCoef4()
        {
            return Module1.Coefficients_getNlCoef4(_pCoefficients);
        }

        unsafe public void setNlCoef4(double value)
        {
            Module1.Coefficients_setNlCoef4(_pCoefficients, value);
        }

        unsafe public double getNlCoef5()
        {
            return Module1.Coefficients_getNlCoef5(_pCoefficients);
        }

        unsafe public void setNlCoef5(double value)
        {
            Module1.Coefficients_setNlCoef5(_pCoefficients, value);
        }

        unsafe public double getNlCoef6()
        {
            return Module1.Coefficients_getNlCoef6(_pCoefficients);
        }

        unsafe public void setNlCoef6(double value)
        {
            Module1.Coefficients_setNlCoef6(_pCoefficients, value);
        }

        unsafe public double getNlCoef7()
        {
            return Module1.Coefficients_getNlCoef7(_pCoefficients);
        }

        unsafe public void setNlCoef7(double value)
        {
            Module1.Coefficients_setNlCoef7(_pCoefficients, value);
        }

        /// <summary>
        /// Returns the order as a native int.
        /// </summary>
        unsafe public int getNlOrder()
        {
            return Module1.Coefficients_getNlOrder(_pCoefficients);
        }

        /// <summary>
        /// Forwards the order unchecked; managed code does not limit it to the eight coefficient
        /// slots.
        /// </summary>
        unsafe public void setNlOrder(int value)
        {
            Module1.Coefficients_setNlOrder(_pCoefficients, value);
        }

        /// <summary>
        /// Returns the native stray light value; getStrayLightSlope reads the second value set by
        /// the two-argument overload.
        /// </summary>
        unsafe public double getStrayLight()
        {
            return Module1.Coefficients_getStrayLight(_pCoefficients);
        }

        unsafe public double getStrayLightSlope()
        {
            return Module1.Coefficients_getStrayLightSlope(_pCoefficients);
        }

        /// <summary>
        /// Sets intercept and slope in one native call, in that argument order.
        /// </summary>
        unsafe public void setStrayLight(double intercept, double slope)
        {
            Module1.Coefficients_setStrayLight(_pCoefficients, intercept, slope);
        }

        /// <summary>
        /// Single-value overload; which native routine runs depends only on the argument count, and
        /// native code decides what it does to the slope.
        /// </summary>
        unsafe public void setStrayLight(double value)
        {
            Module1.Coefficients_setStrayLight(_pCoefficients, value);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pCoefficients != null)
            {
                // Deletes the Coefficients once and clears the field.
                Module1.delete(_pCoefficients);
                _pCoefficients = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class NETIndyCurrentSample : IDisposable
    {
        /// <summary>
        /// Owned native IndyCurrentSample of 1036 bytes; the class only offers reads.
        /// </summary>
        unsafe private IndyCurrentSample* _pIndyCurrentSample;

        /// <summary>
        /// Builds its own sample, then passes it with the caller's pointer to
        /// IndyCurrentSample_Assign; the caller's sample stays caller-owned.
        /// </summary>
        unsafe public NETIndyCurrentSample(IndyCurrentSample* pUnmanagedIndyCurrentSample)
        {
            IndyCurrentSample* pMemory = (IndyCurrentSample*)Module1.@new(1036);
            bool constructed = false;
            try
            {
                _pIndyCurrentSample = pMemory != null ? Module1.IndyCurrentSample_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the block if IndyCurrentSample_Construct threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.IndyCurrentSample_Assign(_pIndyCurrentSample, pUnmanagedIndyCurrentSample);
        }

        /// <summary>
        /// Default construction gives a sample holding only what Construct sets.
        /// </summary>
        unsafe public NETIndyCurrentSample()
        {
            IndyCurrentSample* pMemory = (IndyCurrentSample*)Module1.@new(1036);
            bool constructed = false;
            try
            {
                _pIndyCurrentSample = pMemory != null ? Module1.IndyCurrentSample_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Returns the owned pointer; it is null after Dispose.
        /// </summary>
        unsafe public IndyCurrentSample* getPointerToUnmanagedObject()
        {
            return _pIndyCurrentSample;
        }

        /// <summary>
        /// Returns the channel as a native int.
        /// </summary>
        unsafe public int getChannel()
        {
            return Module1.IndyCurrentSample_getChannel(_pIndyCurrentSample);
        }

        /// <summary>
        /// Returns the raw counts unchanged.
        /// </summary>
        unsafe public int getCounts()
        {
            return Module1.IndyCurrentSample_getCounts(_pIndyCurrentSample);
        }

        /// <summary>
        /// Returns the native float; managed code does not derive it from the counts.
        /// </summary>
        unsafe public float getMilliamps()
        {
            return Module1.IndyCurrentSample_getMilliamps(_pIndyCurrentSample);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pIndyCurrentSample != null)
            {
                // One-time release of the owned sample.
                Module1.delete(_pIndyCurrentSample);
                _pIndyCurrentSample = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class NETIndyVoltageSample : IDisposable
    {
        /// <summary>
        /// Owned native IndyVoltageSample of 1036 bytes, read-only from managed code.
        /// </summary>
        unsafe private IndyVoltageSample* _pIndyVoltageSample;

        /// <summary>
        /// Build-then-Assign constructor; the given pointer is not kept.
        /// </summary>
        unsafe public NETIndyVoltageSample(IndyVoltageSample* pUnmanagedIndyVoltageSample)
        {
            IndyVoltageSample* pMemory = (IndyVoltageSample*)Module1.@new(1036);
            bool constructed = false;
            try
            {
                _pIndyVoltageSample = pMemory != null ? Module1.IndyVoltageSample_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Cleanup for a throwing IndyVoltageSample_Construct.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.IndyVoltageSample_Assign(_pIndyVoltageSample, pUnmanagedIndyVoltageSample);
        }

        /// <summary>
        /// Default constructor without Assign.
        /// </summary>
        unsafe public NETIndyVoltageSample()
        {
            IndyVoltageSample* pMemory = (IndyVoltageSample*)Module1.@new(1036);
            bool constructed = false;
            try
            {
                _pIndyVoltageSample = pMemory != null ? Module1.IndyVoltageSample_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        unsafe public IndyVoltageSample* getPointerToUnmanagedObject()
        {
            return _pIndyVoltageSample;
        }

        /// <summary>
        /// The count, volt and channel getters each return one native value unchanged.
        /// </summary>
        unsafe public int getCounts()
        {
            return Module1.IndyVoltageSample_getCounts(_pIndyVoltageSample);
        }

        /// <summary>
        /// Returns the native float as is; managed code does not compute it from getCounts.
        /// </summary>
        unsafe public float getVolts()
        {
            return Module1.IndyVoltageSample_getVolts(_pIndyVoltageSample);
        }

        unsafe public int getChannel()
        {
            return Module1.IndyVoltageSample_getChannel(_pIndyVoltageSample);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pIndyVoltageSample != null)
            {
                // Releases the sample once and nulls the field.
                Module1.delete(_pIndyVoltageSample);
                _pIndyVoltageSample = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class NETSpectrumType : IDisposable
    {
        /// <summary>
        /// Owned native SpectrumType of 1052 bytes; NETSpectrumTypeSelect reads it through
        /// getPointerToUnmanagedObject.
        /// </summary>
        unsafe private SpectrumType* _pSpectrumType;

        /// <summary>
        /// Builds its own SpectrumType, then applies SpectrumType_Assign with the caller's pointer,
        /// which stays caller-owned.
        /// </summary>
        unsafe public NETSpectrumType(SpectrumType* pUnmanagedSpectrumType)
        {
            SpectrumType* pMemory = (SpectrumType*)Module1.@new(1052);
            bool constructed = false;
            try
            {
                _pSpectrumType = pMemory != null ? Module1.SpectrumType_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block when SpectrumType_Construct threw.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.SpectrumType_Assign(_pSpectrumType, pUnmanagedSpectrumType);
        }

        /// <summary>
        /// Default construction; getType then returns whatever Construct set.
        /// </summary>
        unsafe public NETSpectrumType()
        {
            SpectrumType* pMemory = (SpectrumType*)Module1.@new(1052);
            bool constructed = false;
            try
            {
                _pSpectrumType = pMemory != null ? Module1.SpectrumType_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// The returned pointer stays owned here; disposing this object frees what other holders
        /// see.
        /// </summary>
        unsafe public SpectrumType* getPointerToUnmanagedObject()
        {
            return _pSpectrumType;
        }

        /// <summary>
        /// Returns the native int type code unchanged.
        /// </summary>
        unsafe public int getType()
        {
            return Module1.SpectrumType_getType(_pSpectrumType);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSpectrumType != null)
            {
                // Deletes the SpectrumType once; later calls do nothing.
                Module1.delete(_pSpectrumType);
                _pSpectrumType = null;
            }
        }
    }
}

namespace OmniDriver
{
    public partial class NETSpectrumTypeSelect : IDisposable
    {
        /// <summary>
        /// Owned native SpectrumTypeSelect of 1032 bytes.
        /// </summary>
        unsafe private SpectrumTypeSelect* _pSpectrumTypeSelect;

        /// <summary>
        /// Builds its own object, then passes it with the caller's pointer to
        /// SpectrumTypeSelect_Assign.
        /// </summary>
        unsafe public NETSpectrumTypeSelect(SpectrumTypeSelect* pUnmanagedSpectrumTypeSelect)
        {
            SpectrumTypeSelect* pMemory = (SpectrumTypeSelect*)Module1.@new(1032);
            bool constructed = false;
            try
            {
                _pSpectrumTypeSelect = pMemory != null ? Module1.SpectrumTypeSelect_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                // Cleanup for a throwing SpectrumTypeSelect_Construct.
                if (!constructed)
                    Module1.delete(pMemory);
            }

            Module1.SpectrumTypeSelect_Assign(_pSpectrumTypeSelect, pUnmanagedSpectrumTypeSelect);
        }

        /// <summary>
        /// Default constructor without Assign.
        /// </summary>
        unsafe public NETSpectrumTypeSelect()
        {
            SpectrumTypeSelect* pMemory = (SpectrumTypeSelect*)Module1.@new(1032);
            bool constructed = false;
            try
            {
                _pSpectrumTypeSelect = pMemory != null ? Module1.SpectrumTypeSelect_Construct(pMemory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
        }

        /// <summary>
        /// Hands out the owned pointer without giving up ownership.
        /// </summary>
        unsafe public SpectrumTypeSelect* getPointerToUnmanagedObject()
        {
            return _pSpectrumTypeSelect;
        }

        /// <summary>
        /// Passes param0's owned pointer while param0 keeps it. A null param0 throws
        /// NullReferenceException, and a disposed one passes a null pointer.
        /// </summary>
        unsafe public void setSpectrumType(NETSpectrumType param0)
        {
            Module1.SpectrumTypeSelect_setSpectrumType(_pSpectrumTypeSelect, param0.getPointerToUnmanagedObject());
        }

        /// <summary>
        /// Integer overload: selects by code, so no other wrapper has to stay alive for the call.
        /// </summary>
        unsafe public void setSpectrumType(int param0)
        {
            Module1.SpectrumTypeSelect_setSpectrumType(_pSpectrumTypeSelect, param0);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (_pSpectrumTypeSelect != null)
            {
                // Final release of the owned block, guarded against repeated Dispose calls.
                Module1.delete(_pSpectrumTypeSelect);
                _pSpectrumTypeSelect = null;
            }
        }
    }
}
