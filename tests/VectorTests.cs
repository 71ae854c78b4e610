/*
 * These tests drive the kernel's vector routines on native memory, where each vector is three int
 * slots holding the first, last and end addresses. Vector builds such a header over a fresh
 * buffer, and Read copies elements back into managed arrays so they can be compared by value. The
 * tests check the slot arithmetic after resizing, moving, emplacing and destroying. Native.Mapped
 * tells whether a buffer has been given back.
 */
using System;
using eRCM_Kernel;
using Xunit;

// The kernel's vectors, first, last and end kept as 32-bit slots, on the native heap.
public unsafe class VectorTests
{
    // A vector's slots over a fresh buffer of that many bytes, the last one used bytes in.
    static int* Vector(uint capacity, int used)
    {
        // The 12 bytes hold three int slots, and addresses are stored as int, so these slots hold
        // pointers only in a 32-bit process.
        var slots = (int*)Module1.@new(12);
        slots[0] = (int)Module1.@new(capacity);
        // Both slots are byte offsets from the buffer start, so Vector(8, 4) puts last 4 bytes and
        // end 8 bytes past first.
        slots[1] = slots[0] + used;
        slots[2] = slots[0] + (int)capacity;
        return slots;
    }

    static T[] Read<T>(T* first, int count) where T : unmanaged
    {
        var items = new T[count];
        for (int i = 0; i < count; i++)
        {
            items[i] = first[i];
        }
        return items;
    }

    [Fact]
    public void Ada_resizes_a_vector_of_doubles()
    {
        var slots = (int*)Module1.@new(12);
        var vector = (std.ed*)slots;
        double value = 2.5;

        // On an empty vector, a size of 4 doubles fills 4 × 8 = 32 bytes with the value, so last
        // and end both land at first + 32.
        Module1.ada(vector, 4, &value);
        var first = (double*)slots[0];
        Assert.Equal(new[] { 2.5, 2.5, 2.5, 2.5 }, Read(first, 4));
        Assert.Equal(slots[0] + 32, slots[1]);
        Assert.Equal(slots[0] + 32, slots[2]);

        // Shrinking to 2 moves last back to 16 bytes but keeps end at 32, so the capacity is kept.
        Module1.ada(vector, 2, &value);
        Assert.Equal(slots[0] + 16, slots[1]);
        Assert.Equal(slots[0] + 32, slots[2]);

        value = 7;
        // Growing to 3 fits in the capacity, so the buffer stays put and only the new element at
        // index 2 takes the value 7.
        Module1.ada(vector, 3, &value);
        Assert.Equal((int)first, slots[0]);
        Assert.Equal(slots[0] + 24, slots[1]);
        Assert.Equal(7, first[2]);

        // Past the capacity of 4: a new buffer of max(5, 4 + 4/2) = 6, the old one given back.
        value = 9;
        Module1.ada(vector, 5, &value);
        Assert.NotEqual((int)first, slots[0]);
        Assert.Equal(new[] { 2.5, 2.5, 7, 9, 9 }, Read((double*)slots[0], 5));
        // 5 doubles in use make 40 bytes, and a capacity of 6 makes 48.
        Assert.Equal(slots[0] + 40, slots[1]);
        Assert.Equal(slots[0] + 48, slots[2]);
        Assert.False(Native.Mapped(first));
    }

    [Fact]
    public void Sizes_past_the_maximum_throw()
    {
        // 51130563 × 84 = 4294967292 is the largest multiple of 84 that fits in 32 bits, so one
        // more element overflows. azd's limit of 357913941 × 12 = 4294967292 follows the same
        // rule.
        Assert.Equal(84u * 51130563u, Module1.azc(51130563));
        Assert.Throws<InvalidOperationException>(() => Module1.azc(51130564));
        Assert.Equal(12u * 357913941u, Module1.azd(357913941));
        Assert.Throws<InvalidOperationException>(() => Module1.azd(357913942));
        var vector = (std.ed*)Module1.@new(12);
        // 0x20000000 doubles need exactly 2^32 bytes, one past the 32-bit range.
        Assert.Throws<InvalidOperationException>(() => { double value = 0; Module1.ada(vector, 0x20000000, &value); });
    }

    [Fact]
    public void Vectors_move_and_tables_copy_into_new_storage()
    {
        // Two vector<float>s and two vector<uint>s side by side, moved out: the sources are left empty.
        foreach (bool floats in new[] { true, false })
        {
            var sources = (int*)Module1.@new(24);
            // a is half full (capacity 8, 4 used) and b is full, so both last positions must move
            // intact.
            int* a = Vector(8, 4), b = Vector(16, 16);
            for (int i = 0; i < 3; i++)
            {
                sources[i] = a[i];
                sources[3 + i] = b[i];
            }
            var dest = (int*)Module1.@new(24);
            if (floats)
            {
                // The range covers two 12-byte headers. The destination should receive the slots
                // as they stand.
                Module1.axp(null, (std.fm*)sources, (std.fm*)sources + 2, (std.fm*)dest, default);
            }
            else
            {
                Module1.axt(null, (std.ef*)sources, (std.ef*)sources + 2, (std.ef*)dest, default);
            }
            Assert.Equal(new[] { a[0], a[1], a[2], b[0], b[1], b[2] }, Read(dest, 6));
            Assert.Equal(new int[6], Read(sources, 6));
        }

        var tables = (byte*)Module1.@new(168);
        for (int i = 0; i < 168; i++)
        {
            // Each byte holds a distinct value, 1 to 168, so a wrong offset in the copy shows up
            // as a mismatch.
            tables[i] = (byte)(i + 1);
        }
        var copies = (byte*)Module1.@new(168);
        Module1.axh(null, (classMain.ProSimDataTable*)tables, (classMain.ProSimDataTable*)tables + 2, (classMain.ProSimDataTable*)copies, default);
        Assert.Equal(Read(tables, 168), Read(copies, 168));
    }

    [Fact]
    public void Elements_are_emplaced_at_the_end()
    {
        var vectors = Vector(48, 0);
        var storage = (int*)vectors[0];
        for (int i = 0; i < 12; i++)
        {
            storage[i] = -1;
        }
        // The -1 fill proves the default-emplaced vector writes all three slots as zero.
        Module1.ayx((std.jt*)vectors);
        Assert.Equal(new int[3], Read(storage, 3));
        var moved = Vector(8, 8);
        int[] movedSlots = Read(moved, 3);
        // Emplacing by move copies the source's slots into the next element and zeroes the source.
        Module1.bay((std.jt*)vectors, (std.fm*)moved);
        Assert.Equal(movedSlots, Read(storage + 3, 3));
        Assert.Equal(new int[3], Read(moved, 3));
        Module1.aza((std.js*)vectors);
        Assert.Equal(new int[3], Read(storage + 6, 3));
        // Each emplacement advances last by 12 bytes, so three put it 9 ints past storage.
        Assert.Equal((int)(storage + 9), vectors[1]);

        var tables = Vector(168, 0);
        var table = (byte*)Module1.@new(84);
        for (int i = 0; i < 84; i++)
        {
            table[i] = (byte)(200 - i);
        }
        // The descending bytes make the copied 84-byte table distinguishable from zeroed memory.
        Module1.bat((std.jv*)tables, (classMain.ProSimDataTable*)table);
        Assert.Equal(Read(table, 84), Read((byte*)tables[0], 84));
        Assert.Equal(tables[0] + 84, tables[1]);
    }

    [Fact]
    public void Destructors_and_the_guard_free_their_buffers()
    {
        var floats = Vector(16, 8);
        var buffer = (void*)floats[0];
        // With a flag of 0, the buffer is freed and the slots are cleared, but the header stays
        // mapped.
        Module1.azr((std.fm*)floats, 0);
        Assert.False(Native.Mapped(buffer));
        Assert.Equal(new int[3], Read(floats, 3));

        var uints = Vector(16, 8);
        buffer = (void*)uints[0];
        // With a flag of 1, the header itself is freed as well.
        Module1.azs((std.ef*)uints, 1);
        Assert.False(Native.Mapped(buffer));
        Assert.False(Native.Mapped(uints));

        var guard = (int*)Module1.@new(4);
        var guarded = Vector(16, 4);
        buffer = (void*)guarded[0];
        *guard = (int)guarded;
        // The guard holds the vector's address, and destroying it frees that vector's buffer and
        // clears its slots.
        Module1.azt((std.ke*)guard);
        Assert.False(Native.Mapped(buffer));
        Assert.Equal(new int[3], Read(guarded, 3));
    }

    [Fact]
    public void Strings_are_emplaced_empty_and_destroyed()
    {
        var strings = Vector(48, 0);
        var text = (byte*)strings[0];
        text[0] = (byte)'x';
        // The empty string is 24 bytes: text starts at byte 0, the length sits at 16 and the
        // capacity at 20, which is 15 while the text is held in place.
        Module1.ayu((std.jy*)strings);
        Assert.Equal(0, text[0]);
        Assert.Equal(0, *(int*)(text + 16));
        Assert.Equal(15, *(int*)(text + 20));
        Assert.Equal(strings[0] + 24, strings[1]);

        // A string of 20 characters in a buffer of its own.
        var owner = text + 24;
        var buffer = Module1.@new(32);
        *(int*)owner = (int)buffer;
        *(int*)(owner + 16) = 20;
        *(int*)(owner + 20) = 31;
        // A capacity of 31, above 15, marks the text as held in an external buffer, which bak
        // frees before resetting the string to the empty state.
        Module1.bak(null, (std.bq*)owner);
        Assert.False(Native.Mapped(buffer));
        Assert.Equal(0, owner[0]);
        Assert.Equal(0, *(int*)(owner + 16));
        Assert.Equal(15, *(int*)(owner + 20));
    }
}
