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
        return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessAttach()
    {
        return __native_dllmain_reason ==1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessDetach()
    {
        return __native_dllmain_reason ==0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasVcclritReason()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || !(__native_dllmain_reason ==0u || __native_dllmain_reason ==1u);
    }

    internal unsafe static int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        return (pw() & !og) || (px() & !oi & __native_startup_state == __enative_startup_state.__uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return oh;
    }

    internal static void ResetModuleInitialized()
    {
        ny =0;
    }

    internal static void ResetUnloadStarted()
    {
        no =0;
    }

    internal static void ResetNativeFlag()
    {
        nt =false;
    }

    internal static void ResetProgress1()
    {
        ob = b.Progress.State.NotStarted;
    }

    internal static void ResetProgress2()
    {
        nw = b.Progress.State.NotStarted;
    }

    internal static void ResetProgress3()
    {
        oe = b.Progress.State.NotStarted;
    }

    internal static void ResetProgress4()
    {
        nr = b.Progress.State.NotStarted;
    }

    internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* c)
    {
        SetRootTarget((f*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        qa();
        return;
    }

    [DebuggerStepThrough]
    internal unsafe static void InitializeUnloadHandling(b.LanguageSupport* c)
    {
        SetRootTarget((f*)c, "The C++ module failed to load during registration for the unload events.\n");
        ru(delegate (object source, EventArgs argument)
        {
            DomainUnload(source, argument);
        });
        return;
    }

    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
        return;
    }

    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        og =false;
        if (ot)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            ot =false;
        }
        oi =false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (ny !=0 && Interlocked.Exchange(ref no,1) ==0)
        {
            var num = Interlocked.Decrement(ref oj) ==0;
            _app_exit_callback();
            if (num)
            {
                qr();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Cleanup(b.LanguageSupport* c, Exception innerException)
    {
        try
        {
            var num = Interlocked.Decrement(ref oj) ==0;
            UninitializeAppDomain();
            if (num)
            {
                qr();
            }
        }
        catch (Exception ex)
        {
            rt(innerException, ex);
        }
        catch
        {
            rt(innerException, (Exception)null);
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Initialize(b.LanguageSupport* c)
    {
        var flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetRootTarget((f*)c, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref oj);
                flag =true;
            }
            qo(c);
        }
        catch (Exception innerException)
        {
            if (flag)
            {
                Cleanup(c, innerException);
            }
            rr(GetRootTarget((f*)c), innerException);
        }
        catch
        {
            if (flag)
            {
                Cleanup(c, (Exception)null);
            }
            rr(GetRootTarget((f*)c), (Exception)null);
        }
    }

    internal unsafe static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* c)
    {
        AllocateRoot((f*)c);
        return c;
    }

    internal unsafe static void DestructLanguageSupport(b.LanguageSupport* c)
    {
        FreeRoot((f*)c);
        return;
    }

    [DebuggerStepThrough]
    internal unsafe static f* AllocateRoot(f* c)
    {
        var value = (IntPtr)GCHandle.Alloc(null);
        *(int*)c = (int)value.ToInt64();
        return c;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeRoot(f* c)
    {
        nint value = *(int*)c;
        var handle = (GCHandle)value;
        handle.Free();
        *(int*)c =0;
        return;
    }

    [DebuggerStepThrough]
    internal unsafe static f* SetRootTarget(f* c, string anon)
    {
        nint value = *(int*)c;
        var handle = (GCHandle)value;
        handle.Target = anon;
        return c;
    }

    internal unsafe static string GetRootTarget(f* c)
    {
        nint value = *(int*)c;
        var handle = (GCHandle)value;
        return (string)handle.Target;
    }

    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        if (pa != null)
        {
            nint value = new IntPtr(pa);
            return GCHandle.FromIntPtr(value);
        }
        return null;
    }

    [DebuggerStepThrough]
    internal unsafe static void SetLock(object value)
    {
        pa =0;
        rd(value);
        return;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return re() !=null;
    }

    [DebuggerStepThrough]
    internal unsafe static void AddLockReference()
    {
        if (!IsLockInitialized())
        {
            var value = new object();
            pa =0;
            rd(value);
            pb =0;
        }
        var obj = pb + 1;
        pb = obj;
        return;
    }

    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        var num = pb - 1;
        pb = num;
        if (num ==0)
        {
            rf();
        }
        return;
    }

    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(re());
        return;
    }

    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(re());
        return;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        var flag =false;
        if (IsLockInitialized())
        {
            Monitor.Enter(re());
            flag =true;
        }
        return flag;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        var flag =false;
        if (IsLockInitialized())
        {
            Monitor.Exit(re());
            flag =true;
        }
        return flag;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        var num = pb - 1;
        pb = num;
        if (num ==0)
        {
            rf();
        }
        return;
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        var flag =true;
        var num =0;
        if (InitializeLock() == flag)
        {
            var intPtr = Marshal.AllocHGlobal(128);
            oy = (delegate *<void>*)_encode_pointer(intPtr.ToPointer());
            oz =oy;
            ox =32u;
            num =1;
        }
        return num;
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        if (InitializeLock() ==true)
        {
            var intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain =(delegate *<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain =__onexitbegin_app_domain;
            __exit_list_size_app_domain =32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal unsafe static delegate *<void*> ResolveFunctionPointer(delegate *<void*> methodToken)
    {
        var functionPointer = GetModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
        return (delegate *<void*>)functionPointer.ToPointer();
    }
}
