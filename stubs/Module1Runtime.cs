// Stand-in for the C++/CLI runtime that src/Module1.cs was compiled against (not the product's code).
// Nothing in a C# build starts that code; these members only give its lines their types.
using System;

internal static class b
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
		internal f Root;
	}

	internal sealed class ThisModule
	{
	}
}

// The root handle of a LanguageSupport: a GCHandle stored as an int.
internal struct f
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
	internal static bool og, oh, oi, ot, nt;
	internal static int ny, no, oj, pb;
	internal static int pa;
	internal static b.Progress.State ob, nw, oe, nr;
	internal static uint ox, __exit_list_size_app_domain;
	internal unsafe static delegate*<void>* oy, oz, __onexitbegin_app_domain, __onexitend_app_domain;
	private static object lockObject;

	internal static bool pw() => false;
	internal static bool px() => false;
	internal static void qa() { }
	internal unsafe static void qo(b.LanguageSupport* c) { }
	internal static void qr() { }
	internal static void rd(object value) => lockObject = value;
	internal static object re() => lockObject;
	internal static void rf() => lockObject = null;
	internal static void rr(string message, Exception innerException) => throw new InvalidOperationException(message, innerException);
	internal static void rt(Exception innerException, Exception exception) => throw new InvalidOperationException(exception?.Message, innerException);
	internal static void ru(EventHandler handler) => AppDomain.CurrentDomain.DomainUnload += handler;
	internal unsafe static void* _encode_pointer(void* pointer) => pointer;
	internal static void _cexit() { }
	internal static void _exit_callback() { }
	internal static void _app_exit_callback() { }
}
