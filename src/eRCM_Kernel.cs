using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The kernel's native C++ classes, seen from managed code as opaque blocks; Module1 reaches their fields by byte offset.
namespace eRCM_Kernel
{
    // One compressor unit: inputs, pressure curves and results (layout: README).
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 122452)]
    internal struct MMSUnit
    {
    }

    [NativeCppClass]
    internal struct classMain
    {
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 84)]
        internal struct ProSimDataTable
        {
        }
    }

    [NativeCppClass]
    internal struct classZMethods
    {
    }

    [NativeCppClass]
    internal struct classKernel
    {
    }

    [NativeCppClass]
    internal struct classNetRodLoads
    {
    }

    // Holds one ProSimLibRef* slot.
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProSimLibWrapper
    {
    }

    // The handle (auto_gcroot) of the wrapper's SFAStreamCalculator.
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ProSimLibRef
    {
    }
}
