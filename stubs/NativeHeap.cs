// Stand-in for the native heap of the 32-bit process (C++ operator new and the free behind operator delete).
// The kernel keeps addresses in 32-bit slots, so every block is mapped below 2 GB with libc's mmap.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    // Where the next mapping is asked for; moved past each one.
    private static long heapHint = 0x10000000;

    [DllImport("libc")]
    private static extern unsafe void* mmap(void* addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc")]
    internal static extern unsafe int munmap(void* addr, UIntPtr length);

    // operator new: fresh zeroed pages below 2 GB.
    internal static unsafe void* @new(uint size)
    {
        long length = ((long)size + 4095) & ~4095L;
        long hint = Interlocked.Add(ref heapHint, length) - length;
        void* block = Module1.mmap((void*)hint, (UIntPtr)(ulong)length, 3, 0x22, -1, IntPtr.Zero);
        if ((ulong)block >= 0x80000000UL)
        {
            throw new OutOfMemoryException("no native memory below 2 GB");
        }
        return block;
    }
}
