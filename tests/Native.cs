using System;
using System.Runtime.InteropServices;

// Whether native memory is still mapped: msync fails on pages that were given back.
static unsafe class Native
{
    [DllImport("libc")]
    static extern int msync(void* address, UIntPtr length, int flags);

    /// <summary>
    /// Flag 1 is MS_ASYNC on Linux. Any nonzero result counts as not mapped.
    /// </summary>
    public static bool Mapped(void* address) => msync(address, (UIntPtr)1, 1) == 0;
}

// A calculator that counts its disposals.
class Gas : SFAStreamCalculator.SFAStreamCalculator, IDisposable
{
    public int Disposed;

    public Gas() : base(19.5, 2200, 1.1e-5, true)
    {
    }

    /// <summary>
    /// IDisposable is reimplemented, so Dispose through the interface lands here while the base
    /// Dispose stays empty.
    /// </summary>
    void IDisposable.Dispose() => Disposed++;
}
