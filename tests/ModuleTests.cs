/*
 * Checks the state left by the module initializer, which runs when the assembly loads. It then
 * runs the uninitialize handler twice, checks when managed code may run from the DllMain reason,
 * and checks GUID conversion.
 */
using System;
using Xunit;

// The module's load and unload, as the C++ runtime runs them.
public unsafe class ModuleTests
{
    [Fact]
    public void Loading_initializes_the_module_and_unloading_runs_once()
    {
        // Initialized once, in one domain.
        Assert.Equal(1, Module1.xd);
        Assert.Equal(1, Module1.xc);
        Assert.Equal(d.Progress.Finished, Module1.wy);

        // The default-domain uninitialize resets per-process initialization.
        Module1.xb = true;
        // The first call drops the domain count to 0 and resets per-process initialization. The
        // second, with the count already 0, leaves xb as set.
        Module1.bid(null, EventArgs.Empty);
        Assert.Equal(1, Module1.wx);
        Assert.Equal(0, Module1.xc);
        Assert.False(Module1.xb);
        Module1.xb = true;
        Module1.bid(null, EventArgs.Empty);
        Assert.Equal(0, Module1.xc);
        Assert.True(Module1.xb);

        Assert.True(Module1.__scrt_is_safe_for_managed_code());
        // Any DllMain reason other than uint.MaxValue must report managed code as not allowed to
        // run.
        xda.e.__scrt_native_dllmain_reason = 0;
        Assert.False(Module1.__scrt_is_safe_for_managed_code());
        xda.e.__scrt_native_dllmain_reason = 1;
        Assert.False(Module1.__scrt_is_safe_for_managed_code());
        xda.e.__scrt_native_dllmain_reason = uint.MaxValue;

        // 12345678-9abc-def0-1122-334455667788 as a native GUID: three little-endian fields, then 8 bytes.
        var guid = (byte*)Module1.@new(16);
        *(uint*)guid = 0x12345678;
        *(ushort*)(guid + 4) = 0x9abc;
        *(ushort*)(guid + 6) = 0xdef0;
        for (int i = 0; i < 8; i++)
        {
            guid[8 + i] = (byte)(0x11 * (i + 1));
        }
        Assert.Equal(new Guid("12345678-9abc-def0-1122-334455667788"), Module1.bhd((_GUID*)guid));
    }
}
