// Stand-in for msclr (C++/CLI's marshalling library): gcroot and auto_gcroot, a GCHandle kept in a 32-bit slot.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr
{
    // auto_gcroot<SFAStreamCalculator^>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct auto_gcroot
    {
    }

    // gcroot<SFAStreamCalculator^>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct gcroot
    {
    }
}

internal partial class Module1
{
    // ~auto_gcroot: disposes the held object, then frees the handle.
    internal static unsafe void bge(msclr.auto_gcroot* b)
    {
        Module1.bgo(b, null);
        Module1.bgk((msclr.gcroot*)b);
    }
}
