// Stand-in for the C++/CLI runtime that src/Module1.cs was compiled against (not the product's code).
// Nothing in a C# build starts that code; these members only give its lines their types.
using System;

internal static class CrtImplementationDetails
{
	internal static class Progress
	{
		internal enum State
		{
			NotStarted,
			Started,
			Finished
		}
	}

	internal struct LanguageSupport
	{
		internal GCRoot Root;
	}

	internal sealed class ThisModule
	{
	}
}

// The root handle of a LanguageSupport: a GCHandle stored as an int.
internal struct GCRoot
{
	internal int Handle;
}

internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;
	internal static bool __app_domain_initialized, __needs_uninitialization, __native_initialized, __native_started, __native_flag;
	internal static int __module_initialized, __unload_started, __app_domain_count, __lock_references;
	internal static int __lock_handle;
	internal static CrtImplementationDetails.Progress.State __progress1, __progress2, __progress3, __progress4;
	internal static uint __exit_list_size_m, __exit_list_size_app_domain;
	internal unsafe static delegate*<void>* __onexitbegin_m, __onexitend_m, __onexitbegin_app_domain, __onexitend_app_domain;
	private static object lockObject;

	internal static bool HasAppDomainInitializers() => false;
	internal static bool HasNativeInitializers() => false;
	internal static void InitializeDefaultDomain() { }
	internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* c) { }
	internal static void UninitializeLastAppDomain() { }
	internal static void StoreLockObject(object value) => lockObject = value;
	internal static object GetLockObject() => lockObject;
	internal static void FreeLockObject() => lockObject = null;
	/// <summary>
	/// This stub throws InvalidOperationException, where the C++/CLI runtime throws its own
	/// ModuleLoadException carrying the message and inner exception.
	/// </summary>
	internal static void ThrowModuleLoadException(string message, Exception innerException) => throw new InvalidOperationException(message, innerException);
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception exception) => throw new InvalidOperationException(exception?.Message, innerException);
	internal static void RegisterDomainUnload(EventHandler handler) => AppDomain.CurrentDomain.DomainUnload += handler;
	/// <summary>
	/// This stub returns the pointer unchanged, unlike the runtime's version, which encodes it with
	/// a per-process value.
	/// </summary>
	internal unsafe static void* _encode_pointer(void* pointer) => pointer;
	internal static void _cexit() { }
	internal static void _exit_callback() { }
	internal static void _app_exit_callback() { }
}
