// Plain stand-in for the C++ runtime's support of a mixed assembly (MSVC's CRT and <CrtImplementationDetails>):
// its state, the types its module load and unload use, and the module start that the missing <Module>
// constructor made. This module has no native, per-process or exit-time initializers of its own.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.Runtime.CompilerServices
{
    // net48 lacks it; the C# compiler only needs the name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID
{
}

internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}

namespace o
{
    internal struct __clr_placement_new_t
    {
    }
}

namespace j
{
    internal struct __clr_placement_new_t
    {
    }
}

namespace d
{
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    internal enum Progress
    {
        NotStarted,
        Started,
        Finished
    }

    // Holds its ErrorMessage gcroot<String>.
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport
    {
    }

    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        // Runs the handler when the domain unloads or the process exits.
        internal void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }
}

namespace xda
{
    internal static class e
    {
        // No DllMain reason: not inside the loader lock.
        internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

        internal static __scrt_native_startup_state __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;

        // gcroot<String^>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct ot
        {
        }

        internal static unsafe void bij(ot* b, string message)
        {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)b);
            handle.Target = message;
        }
    }
}

internal partial class Module1
{
    internal static int xd;          // Initialized
    internal static int wx;          // Uninitialized
    internal static int xc;          // count of domains
    internal static bool xg;         // IsDefaultDomain
    internal static bool wz;         // Entered (the default domain)
    internal static bool xb;         // InitializedPerProcess
    internal static bool xi;         // InitializedNative
    internal static bool xf;         // InitializedNativeFromCCTOR
    internal static d.Progress xh;   // vtables
    internal static d.Progress xe;   // native
    internal static d.Progress wv;   // per-process
    internal static d.Progress wy;   // per-appdomain

    internal static bool bhh()
    {
        return false;
    }

    internal static bool bhi()
    {
        return false;
    }

    // Initializes the default domain, the only one here.
    internal static unsafe void bhl()
    {
        Module1.bhg(null);
    }

    internal static unsafe void bic()
    {
        if (Module1.bhk())
        {
            Module1.bib(null);
        }
    }

    // gcroot<String^>(): a handle with no target.
    internal static unsafe void bil(xda.e.ot* b)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)b = handle.ToInt32();
    }

    internal static unsafe void bik(xda.e.ot* b)
    {
        Module1.bgk((msclr.gcroot*)b);
    }

    internal static void _app_exit_callback()
    {
    }

    internal static void _exit_callback()
    {
    }

    internal static void _cexit()
    {
    }

    // The module start: LanguageSupport's initialization, run when the assembly is loaded.
    [ModuleInitializer]
    internal static unsafe void LanguageSupportInitialize()
    {
        d.LanguageSupport languageSupport;
        Module1.bif(&languageSupport);
        try
        {
            Interlocked.Increment(ref Module1.xc);
            Module1.xg = AppDomain.CurrentDomain.IsDefaultAppDomain();
            Module1.wz = Module1.xg;
            if (!Module1.xg && Module1.bhj())
            {
                Module1.bhu(&languageSupport);
            }
            Module1.wy = d.Progress.Started;
            Module1.bhm();
            Module1.bhn();
            Module1.bho();
            Module1.bhp();
            Module1.bhq();
            Module1.bhr();
            Module1.bhs();
            Module1.wy = d.Progress.Finished;
            Module1.xd = 1;
            Module1.bhy(&languageSupport);
        }
        catch (Exception exception)
        {
            Module1.bie(&languageSupport, exception);
            Module1.bhb((string)((GCHandle)new IntPtr(*(int*)&languageSupport)).Target, exception);
        }
        finally
        {
            Module1.big(&languageSupport);
        }
    }
}
