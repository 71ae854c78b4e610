// Stand-in for MSVC's C++ standard library as the kernel uses it: std::vector (first, last and end kept as
// 32-bit slots), std::string, their allocators and tags, and the members of theirs that the kernel calls.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    // vector<double>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ed { }

    // vector<unsigned int>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ef { }

    // vector<float>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct fm { }

    // vector<vector<float>>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct fn { }

    // vector<vector<unsigned int>>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct fo { }

    // vector<classMain::ProSimDataTable>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct fl { }

    // The vectors' internals (compressed pairs, values, emplace views): first, last, end.
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ji { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jj { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jk { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jl { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct hw { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kf { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kg { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kh { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ki { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jt { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct js { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jv { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jy { }

    // std::string: a 16-byte buffer or a pointer, size at +16, capacity at +20.
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bq { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct hv { }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct iz { }

    // _Tidy_guard: the address of the vector to tidy.
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ke { }

    // Allocators and tags: empty.
    internal struct gx { }
    internal struct hn { }
    internal struct jd { }
    internal struct je { }
    internal struct jf { }
    internal struct jc { }
    internal struct hf { }
    internal struct hb { }
    internal struct cu { }
    internal struct cd { }
    internal struct _Unused_parameter { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Facet_base { }
}

internal partial class Module1
{
    // _Xlength_error
    internal static void yv()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    // _Uninitialized_fill_n: count copies of *val from dest.
    internal static unsafe double* bgu(double* _Dest, uint _Count, double* _Val, std.gx* _Al)
    {
        for (uint i = 0; i < _Count; i++)
        {
            _Dest[i] = *_Val;
        }
        return _Dest + _Count;
    }

    // vector<double>::_Resize_reallocate
    internal static unsafe void bgt(std.ed* b, uint _Newsize, double* _Val)
    {
        if (_Newsize > 0x1FFFFFFFu)
        {
            Module1.yv();
        }
        double* first = (double*)*(int*)b;
        double* last = (double*)*((int*)((byte*)b + 4));
        uint oldSize = (uint)(last - first);
        uint oldCapacity = (uint)((double*)*((int*)((byte*)b + 8)) - first);
        uint capacity = Math.Max(_Newsize, oldCapacity + oldCapacity / 2);
        double* buffer = (double*)Module1.@new(capacity * 8);
        Module1.bgu(buffer + oldSize, _Newsize - oldSize, _Val, (std.gx*)b);
        Module1.ayb(first, last, buffer);
        Module1.delete(first, oldCapacity * 8);
        *(int*)b = (int)buffer;
        *((int*)((byte*)b + 4)) = (int)(buffer + _Newsize);
        *((int*)((byte*)b + 8)) = (int)(buffer + capacity);
    }

    // vector<float>::~vector
    internal static unsafe void axk(std.fm* b)
    {
        Module1.ago((uint)b);
    }

    // vector<unsigned int>::~vector
    internal static unsafe void azv(std.ef* b)
    {
        Module1.ago((uint)b);
    }

    // vector::_Tidy for the vector at that address: free its buffer, zero first, last and end.
    internal static unsafe void ago(uint address)
    {
        int* slots = (int*)address;
        if (slots[0] != 0)
        {
            Module1.delete((void*)slots[0], (uint)(slots[2] - slots[0]));
        }
        slots[0] = 0;
        slots[1] = 0;
        slots[2] = 0;
    }

    // _Uninitialized_copy of ProSimDataTables
    internal static unsafe eRCM_Kernel.classMain.ProSimDataTable* azj(eRCM_Kernel.classMain.ProSimDataTable* _First, eRCM_Kernel.classMain.ProSimDataTable* _Last, eRCM_Kernel.classMain.ProSimDataTable* _Dest, std.hn* _Al)
    {
        for (; _First != _Last; _First++, _Dest++)
        {
            Module1.bag(_Dest, _First);
        }
        return _Dest;
    }

    // _Uninitialized_move of vector<float>s
    internal static unsafe std.fm* azn(std.fm* _First, std.fm* _Last, std.fm* _Dest, std.je* _Al)
    {
        for (; _First != _Last; _First++, _Dest++)
        {
            Module1.bbc(_Dest, _First);
        }
        return _Dest;
    }

    // _Uninitialized_move of vector<unsigned int>s
    internal static unsafe std.ef* azp(std.ef* _First, std.ef* _Last, std.ef* _Dest, std.jf* _Al)
    {
        for (; _First != _Last; _First++, _Dest++)
        {
            Module1.bbb(_Dest, _First);
        }
        return _Dest;
    }

    // string(): empty, in its own buffer, at that address.
    internal static unsafe void aei(int address)
    {
        byte* text = (byte*)address;
        *((uint*)(text + 16)) = 0;
        *((uint*)(text + 20)) = 15;
        *text = 0;
    }

    // ~string: frees a buffer of its own, leaves it empty.
    internal static unsafe void aei(std.bq* b)
    {
        uint capacity = *((uint*)((byte*)b + 20));
        if (capacity >= 16)
        {
            Module1.delete((void*)*(int*)b, capacity + 1);
        }
        Module1.aei((int)b);
    }
}
