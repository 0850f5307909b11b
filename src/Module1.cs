/*
 * Startup and shutdown bookkeeping for the mixed native and managed module. Initialize counts the
 * app domain inside a constrained region and keeps a failure message in a GC handle stored in the
 * LanguageSupport block. On any exception it undoes the count via Cleanup and then throws a
 * module-load exception carrying that message. DomainUnload and UninitializeDefaultDomain run the
 * exit callbacks and, for the last domain, the native teardown. A reference-counted lock object
 * goes with the exit lists that the _initatexit functions allocate, and the DllMain and vcclrit
 * reason fields decide whether managed code may run.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDllMainReason()
    {
        // uint.MaxValue means no DllMain reason has been recorded.
        return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessAttach()
    {
        // 1 is the process-attach reason and 0 the process-detach reason, as DllMain defines them.
        return __native_dllmain_reason == 1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasVcclritReason()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // Returns false only when a DllMain reason of attach (1) or detach (0) is recorded and no
        // vcclrit reason is set. For example, dllmain 1 with vcclrit MaxValue gives false, while
        // dllmain 2 gives true.
        return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || !(__native_dllmain_reason == 0u || __native_dllmain_reason == 1u);
    }

    internal unsafe static int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Either half is enough: app-domain initializers exist but have not run, or native
        // initializers exist, have not run, and native startup is still uninitialized.
        return (HasAppDomainInitializers() & !__app_domain_initialized) || (HasNativeInitializers() & !__native_initialized & __native_startup_state == __enative_startup_state.__uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return __needs_uninitialization;
    }

    internal static void ResetModuleInitialized()
    {
        __module_initialized = 0;
    }

    internal static void ResetUnloadStarted()
    {
        __unload_started = 0;
    }

    internal static void ResetNativeFlag()
    {
        __native_flag = false;
    }

    internal static void ResetProgress1()
    {
        __progress1 = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetProgress2()
    {
        __progress2 = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetProgress3()
    {
        __progress3 = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetProgress4()
    {
        __progress4 = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* c)
    {
        // Records the message a load failure will report if default-domain initialization throws.
        SetRootTarget((GCRoot*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    [DebuggerStepThrough]
    internal unsafe static void InitializeUnloadHandling(CrtImplementationDetails.LanguageSupport* c)
    {
        SetRootTarget((GCRoot*)c, "The C++ module failed to load during registration for the unload events.\n");
        // Hooks DomainUnload to the unload event; the anonymous delegate only forwards its
        // arguments.
        RegisterDomainUnload(delegate (object source, EventArgs argument)
        {
            DomainUnload(source, argument);
        });
    }

    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        // Exit callbacks always run and the domain and native-initialized flags are always
        // cleared. _cexit and the native state reset happen only if native startup had begun,
        // which lets a later initialization start again.
        _exit_callback();
        __app_domain_initialized = false;
        if (__native_started)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            __native_started = false;
        }
        __native_initialized = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // Works only for an initialized module. Interlocked.Exchange lets exactly one caller
        // through: the first sets __unload_started to 1 and sees the old 0, while later callers
        // see 1 and skip.
        if (__module_initialized != 0 && Interlocked.Exchange(ref __unload_started, 1) == 0)
        {
            // The count is decremented before the exit callback, and only the domain that takes it
            // to 0 runs UninitializeLastAppDomain. For example, 2 becomes 1 (not last), and then 1
            // becomes 0 (last).
            var isLastAppDomain = Interlocked.Decrement(ref __app_domain_count) == 0;
            _app_exit_callback();
            if (isLastAppDomain)
            {
                UninitializeLastAppDomain();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* c, Exception innerException)
    {
        try
        {
            // Undoes the increment made in Initialize, using the same rule for which domain counts
            // as last as DomainUnload.
            var isLastAppDomain = Interlocked.Decrement(ref __app_domain_count) == 0;
            UninitializeAppDomain();
            if (isLastAppDomain)
            {
                UninitializeLastAppDomain();
            }
        }
        catch (Exception ex)
        {
            // A failure during this teardown is passed to ThrowNestedModuleLoadException together
            // with the original exception.
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Initialize(CrtImplementationDetails.LanguageSupport* c)
    {
        var appDomainCounted = false;
        // The increment sits in the finally of an empty try inside a constrained region, so an
        // asynchronous abort cannot fall between the increment and setting appDomainCounted. The
        // catch blocks use that flag to decide whether Cleanup must undo the count.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetRootTarget((GCRoot*)c, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref __app_domain_count);
                appDomainCounted = true;
            }
            InitializeLanguageSupport(c);
        }
        catch (Exception innerException)
        {
            if (appDomainCounted)
            {
                Cleanup(c, innerException);
            }
            // GetRootTarget returns the message last stored with SetRootTarget, so the exception
            // names the stage that failed.
            ThrowModuleLoadException(GetRootTarget((GCRoot*)c), innerException);
        }
        catch
        {
            if (appDomainCounted)
            {
                Cleanup(c, null);
            }
            ThrowModuleLoadException(GetRootTarget((GCRoot*)c), null);
        }
    }

    internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* c)
    {
        // Must run before SetRootTarget or GetRootTarget, which read the handle this stores.
        AllocateRoot((GCRoot*)c);
        return c;
    }

    internal unsafe static void DestructLanguageSupport(CrtImplementationDetails.LanguageSupport* c)
    {
        FreeRoot((GCRoot*)c);
    }

    [DebuggerStepThrough]
    internal unsafe static GCRoot* AllocateRoot(GCRoot* c)
    {
        // The handle is created with a null target, and its value is written into the first int of
        // the block, where FreeRoot, SetRootTarget and GetRootTarget read it back.
        var value = (IntPtr)GCHandle.Alloc(null);
        *(int*)c = (int)value.ToInt64();
        return c;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeRoot(GCRoot* c)
    {
        nint value = *(int*)c;
        var handle = (GCHandle)value;
        // Frees the handle; the stored value is then zeroed so the block no longer refers to it.
        handle.Free();
        *(int*)c = 0;
    }

    [DebuggerStepThrough]
    internal unsafe static GCRoot* SetRootTarget(GCRoot* c, string message)
    {
        nint value = *(int*)c;
        var handle = (GCHandle)value;
        handle.Target = message;
        return c;
    }

    internal unsafe static string GetRootTarget(GCRoot* c)
    {
        nint value = *(int*)c;
        var handle = (GCHandle)value;
        return (string)handle.Target;
    }

    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        // Returns the boxed GCHandle for the lock, or null when no handle value is stored.
        if (__lock_handle != null)
        {
            nint value = new IntPtr(__lock_handle);
            return GCHandle.FromIntPtr(value);
        }
        return null;
    }

    [DebuggerStepThrough]
    internal unsafe static void SetLock(object value)
    {
        // Clears the stored handle value before StoreLockObject records the new object.
        __lock_handle = 0;
        StoreLockObject(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return GetLockObject() != null;
    }

    [DebuggerStepThrough]
    internal unsafe static void AddLockReference()
    {
        // The first reference creates a fresh lock object and resets the count to 0 before the
        // increment, so the count is 1 after that call.
        if (!IsLockInitialized())
        {
            var value = new object();
            __lock_handle = 0;
            StoreLockObject(value);
            __lock_references = 0;
        }
        __lock_references++;
    }

    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        // Dropping the last reference frees the lock object; with a count of 1, one call reaches 0
        // and frees it.
        if (--__lock_references == 0)
        {
            FreeLockObject();
        }
    }

    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        // Requires an initialized lock, because Monitor.Enter throws ArgumentNullException if
        // GetLockObject returns null.
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        var entered = false;
        // Enters only when the lock exists and reports whether it did, so the caller knows whether
        // a matching exit is due.
        if (IsLockInitialized())
        {
            Monitor.Enter(GetLockObject());
            entered = true;
        }
        return entered;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        var exited = false;
        if (IsLockInitialized())
        {
            Monitor.Exit(GetLockObject());
            exited = true;
        }
        return exited;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        // Adds a reference and reports whether a lock object now exists; the _initatexit functions
        // treat false as failure.
        AddLockReference();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        if (--__lock_references == 0)
        {
            FreeLockObject();
        }
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        var result = 0;
        if (InitializeLock())
        {
            // The exit list starts empty: begin and end hold the same encoded pointer to a new
            // 128-byte unmanaged block, and its recorded capacity is 32. The function returns 1 on
            // success and 0 if the lock could not be set up.
            var intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate *<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        // Unlike _initatexit_m, this returns 1 even when the lock could not be set up, and in that
        // case it leaves the list fields untouched.
        if (InitializeLock())
        {
            var intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate *<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        // The module containing ThisModule is the one whose method tokens ResolveFunctionPointer
        // resolves.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal unsafe static delegate *<void*> ResolveFunctionPointer(delegate *<void*> methodToken)
    {
        // The incoming pointer value is used as a metadata method token and resolved within this
        // module, and the method's native entry address is returned. A value that is not a valid
        // method token here makes ResolveMethodHandle throw.
        var functionPointer = GetModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
        return (delegate *<void*>)functionPointer.ToPointer();
    }
}
