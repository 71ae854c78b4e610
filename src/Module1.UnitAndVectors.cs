/*
 * Derives per-unit geometry and gas values into a flat block of memory addressed by byte offsets,
 * and supplies small pointer helpers for containers held as three pointers (first, last, end of
 * storage). bdj stores four object pointers at the start of the block. bdk fills crank radius, rod
 * ratio, per-cylinder areas and displacements, and a 360-degree table of piston travel. bdn copies
 * suction and discharge pressures and forms compression ratios; bdp reads those ratios to compute
 * discharge temperatures, so bdp must run after bdn. The cylinder count at offset 64 bounds every
 * per-cylinder loop, and the other helpers copy ranges with memmove, report capacities and size
 * limits, build, move or empty containers, and wrap float math.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#nullable disable
internal partial class Module1
{

/// <summary>
/// Stores the four object pointers as 32-bit values at offsets 0, 4, 8 and 12 of the unit, one
/// after another with no other initialisation.
/// </summary>
internal static unsafe void bdj(
    eRCM_Kernel.MMSUnit* __this,
    eRCM_Kernel.classMain* TheClassMainObj,
    eRCM_Kernel.classZMethods* TheClassZObj,
    eRCM_Kernel.classKernel* TheClassKernelObj,
    eRCM_Kernel.classNetRodLoads* TheClassNetRodLoadsObj)
  {
    *(int*) __this = (int) TheClassMainObj;
    *(int*) ((nint) __this + 4) = (int) TheClassZObj;
    *(int*) ((nint) __this + 8) = (int) TheClassKernelObj;
    *(int*) ((nint) __this + 12) = (int) TheClassNetRodLoadsObj;
  }

  // π/4: a piston's area from its diameter squared.
  internal const double yh = 0.7854;

  /// <summary>
  /// Per-cylinder inputs sit in parallel float arrays spaced 40 bytes apart (bore at +180, rod at
  /// +220, tail rod at +260), and each cylinder's value is 4 bytes further along its array.
  /// </summary>
  internal static unsafe void bdk(eRCM_Kernel.MMSUnit* __this)
  {
    // Counts cylinders up to the count stored at offset 64.
    int cylinder = 0;
    // Half the value at offset 80 becomes the crank radius, kept at +89156; the same value at +80
    // later scales displacement and divides travel.
    float crankRadius = *(float*) ((nint) __this + 80) * 0.5f;
    *(float*) ((nint) __this + 89156) = crankRadius;
    // Rod ratio is the value at +84 over the crank radius; its square is stored too. For example,
    // +80 = 6 and +84 = 12 give radius 3, ratio 4 and square 16.
    float rodRatio = *(float*) ((nint) __this + 84) / crankRadius;
    *(float*) ((nint) __this + 89160) = rodRatio;
    *(float*) ((nint) __this + 89164) = rodRatio * rodRatio;
    // The do-while below would run once even with no cylinders, so this guard skips it when the
    // count is zero or negative.
    if (0 < *(int*) ((nint) __this + 64))
    {
      // The cursor starts on the tail-rod array, and the bore and rod arrays are reached at fixed
      // negative offsets from it.
      eRCM_Kernel.MMSUnit* tailRodCursor = (eRCM_Kernel.MMSUnit*) ((nint) __this + 260);
      do
      {
        float bore = *(float*) ((nint) tailRodCursor - 80);
        float tailRod = *(float*) tailRodCursor;
        double boreSquared = Math.Pow(bore, 2.0);
        double tailRodSquared = Math.Pow(tailRod, 2.0);
        *(float*) ((nint) tailRodCursor + 88908) = (float) ((boreSquared - tailRodSquared) * Module1.yh);
        // Area net of the piston rod, computed the same way; the two results that follow multiply
        // each area by the value at +80 and divide by 1728 (12³), turning cubic inches into cubic
        // feet when lengths are in inches.
        float rod = *(float*) ((nint) tailRodCursor - 40);
        double rodSquared = Math.Pow(rod, 2.0);
        *(float*) ((nint) tailRodCursor + 88948) = (float) ((boreSquared - rodSquared) * Module1.yh);
        *(float*) ((nint) tailRodCursor + 122112) = (float) ((boreSquared - tailRodSquared) * Module1.yh * *(float*) ((nint) __this + 80) * (1.0 / 1728.0));
        *(float*) ((nint) tailRodCursor + 122152) = (float) ((boreSquared - rodSquared) * Module1.yh * *(float*) ((nint) __this + 80) * (1.0 / 1728.0));
        ++cylinder;
        // Stepping 4 bytes moves every derived address to the next cylinder's slot in each
        // parallel array.
        tailRodCursor = (eRCM_Kernel.MMSUnit*) ((nint) tailRodCursor + 4);
      }
      while (cylinder < *(int*) ((nint) __this + 64));
    }
    // The cosine table has one float per degree; the angle and travel-ratio cursors are re-derived
    // from this cursor on each degree, so all three move together.
    eRCM_Kernel.MMSUnit* cosineCursor = (eRCM_Kernel.MMSUnit*) ((nint) __this + 119492);
    // Exactly 360 rows are filled, one per degree.
    uint degreesLeft = 360;
    do
    {
      int rowCylinder = 0;
      if (0 < *(int*) ((nint) __this + 64))
      {
        // The angle read here and the cosine at the cursor stay fixed while the inner loop walks
        // cylinders, so every cylinder's row gets the same travel for a given degree.
        eRCM_Kernel.MMSUnit* angleCursor = (eRCM_Kernel.MMSUnit*) ((nint) cosineCursor - 30244);
        // Travel-ratio rows are 1440 bytes (360 floats) apart per cylinder, and the raw travel row
        // sits 14400 bytes before each ratio row.
        eRCM_Kernel.MMSUnit* travelRatioCursor = (eRCM_Kernel.MMSUnit*) ((nint) cosineCursor - 14404);
        do
        {
          // Travel = r·((1 − cos θ) + (r/(4L))·(1 − cos 2θ)), with the stored cosine as cos θ and
          // L from +84. At θ = 90°, r = 3 and L = 12: (1 − 0) + (3/48)·2 = 1.125, times 3 gives
          // 3.375, and over a value of 6 at +80 the ratio is 0.5625.
          float travel = (float) (((1.0 - Math.Cos(*(float*) angleCursor * 2f)) *
              (crankRadius / (*(float*) ((nint) __this + 84) * 4f)) + (1f - *(float*)
              cosineCursor)) * crankRadius);
          *(float*) ((nint) travelRatioCursor - 14400) = travel;
          *(float*) travelRatioCursor = travel / *(float*) ((nint) __this + 80);
          ++rowCylinder;
          // Moves to the same degree in the next cylinder's row.
          travelRatioCursor = (eRCM_Kernel.MMSUnit*) ((nint) travelRatioCursor + 1440);
        }
        while (rowCylinder < *(int*) ((nint) __this + 64));
      }
      cosineCursor = (eRCM_Kernel.MMSUnit*) ((nint) cosineCursor + 4);
      --degreesLeft;
    }
    while (degreesLeft > 0U);
  }

  /// <summary>
  /// For each cylinder, copies head-end and crank-end discharge and suction pressures into the
  /// output block and forms each end's compression ratio from absolute pressures.
  /// </summary>
  internal static unsafe void bdn(eRCM_Kernel.MMSUnit* __this)
  {
    int cylinder = 0;
    // Guard keeps the do-while from running once with no cylinders.
    if (0 < *(int*) ((nint) __this + 64))
    {
      // Output slots: head-end discharge at +58068, crank-end discharge at +58108, head-end
      // suction at +58148, crank-end suction at +58188, and ratios at +87748 and +87788, each 4
      // bytes per cylinder.
      eRCM_Kernel.MMSUnit* pressureOutput = (eRCM_Kernel.MMSUnit*) ((nint) __this + 58068);
      // Source rows are 1440 bytes (360 floats) per cylinder; suction is read 720 bytes into a
      // row, and the crank-end rows lie 14400 bytes after the head-end rows.
      eRCM_Kernel.MMSUnit* headEndRow = (eRCM_Kernel.MMSUnit*) ((nint) __this + 58948);
      do
      {
        float headEndSuction = *(float*) ((nint) headEndRow + 720);
        *(float*) ((nint) pressureOutput + 80) = headEndSuction;
        float headEndDischarge = *(float*) headEndRow;
        *(float*) pressureOutput = headEndDischarge;
        // Adding the value at +88 to both pressures makes the ratio absolute: discharge 100,
        // suction 20 and 14.7 give 114.7 / 34.7 ≈ 3.31. A zero absolute suction yields infinity or
        // NaN under float rules.
        float atmosphericPressure = *(float*) ((nint) __this + 88);
        *(float*) ((nint) pressureOutput + 29680) = (headEndDischarge + atmosphericPressure) / (headEndSuction + atmosphericPressure);
        float crankEndSuction = *(float*) ((nint) headEndRow + 14400);
        *(float*) ((nint) pressureOutput + 120) = crankEndSuction;
        float crankEndDischarge = *(float*) ((nint) headEndRow + 15120);
        *(float*) ((nint) pressureOutput + 40) = crankEndDischarge;
        *(float*) ((nint) pressureOutput + 29720) = (crankEndDischarge + atmosphericPressure) / (crankEndSuction + atmosphericPressure);
        ++cylinder;
        pressureOutput = (eRCM_Kernel.MMSUnit*) ((nint) pressureOutput + 4);
        // Advances to the next cylinder's 360-float row.
        headEndRow = (eRCM_Kernel.MMSUnit*) ((nint) headEndRow + 1440);
      }
      while (cylinder < *(int*) ((nint) __this + 64));
    }
  }

  /// <summary>
  /// Turns each end's compression ratio into a discharge temperature with the adiabatic relation Td
  /// = (Ts + 460)·ratio^((k−1)/k) − 460, working in Rankine internally.
  /// </summary>
  internal static unsafe void bdp(eRCM_Kernel.MMSUnit* __this)
  {
    int cylinder = 0;
    if (0 < *(int*) ((nint) __this + 64))
    {
      // The cursor walks the per-cylinder k values at +58908; the ratios bdn wrote at +87748 and
      // +87788 and the outputs at +58388 and +58428 are reached at fixed offsets from it.
      eRCM_Kernel.MMSUnit* kCursor = (eRCM_Kernel.MMSUnit*) ((nint) __this + 58908);
      do
      {
        float headEndRatio = *(float*) ((nint) kCursor + 28840);
        float k = *(float*) kCursor;
        float exponent = (k - 1f) / k;
        // Example: ratio 3 and k = 1.3 give exponent ≈ 0.2308 and 3^0.2308 ≈ 1.289; with suction
        // 80 °F, 540 · 1.289 − 460 ≈ 236 °F.
        double headEndTemperatureRatio = Math.Pow(headEndRatio, exponent);
        // Both ends share the one suction temperature at offset 100 and the same k.
        float suctionTemperatureR = *(float*) ((nint) kCursor - 58808) + 460f;
        *(float*) ((nint) kCursor - 520) = (float) headEndTemperatureRatio * suctionTemperatureR - 460f;
        // The crank-end ratio reuses the exponent computed for the head end.
        float crankEndRatio = *(float*) ((nint) kCursor + 28880);
        double crankEndTemperatureRatio = Math.Pow(crankEndRatio, exponent);
        *(float*) ((nint) kCursor - 480) = (float) crankEndTemperatureRatio * suctionTemperatureR - 460f;
        ++cylinder;
        kCursor = (eRCM_Kernel.MMSUnit*) ((nint) kCursor + 4);
      }
      while (cylinder < *(int*) ((nint) __this + 64));
    }
  }

  /// <summary>
  /// Releases a block of the given byte size through munmap, and does nothing for a null pointer.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe void delete(void* p0, uint p1) { if (p0 != null) Module1.munmap(p0, (UIntPtr) p1); }

  /// <summary>
  /// Binds to the C runtime memmove, which copies correctly even when the source and destination
  /// ranges overlap.
  /// </summary>
  [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

  /// <summary>
  /// Reinterprets the container pointer as the other type with no conversion; the later single-line
  /// casts work the same way.
  /// </summary>
  internal static unsafe std.hn* bpt(std.fl* b) => (std.hn*) b;

  /// <summary>
  /// Forwards the copy of a record range to azj, passing the container reinterpreted as the
  /// allocator argument; the last parameter is ignored.
  /// </summary>
  internal static unsafe void axh(
    std.fl* b,
    eRCM_Kernel.classMain.ProSimDataTable* _First,
    eRCM_Kernel.classMain.ProSimDataTable* _Last,
    eRCM_Kernel.classMain.ProSimDataTable* _Dest,
    std.cu __unnamed003)
  {
    Module1.azj(_First, _Last, _Dest, (std.hn*) b);
  }

  /// <summary>
  /// Capacity in records: the end pointer at +8 minus the first pointer at +0, divided by the
  /// 84-byte record size.
  /// </summary>
  internal static unsafe uint axi(std.fl* b) => (uint) ((*(int*) ((nint) b + 8) - *(int*) b) / 84);

  /// <summary>
  /// Largest count whose size in bytes, count · 84, still fits in 32 bits; azc checks against it.
  /// </summary>
  internal static unsafe uint axj(std.hn* A_0) => 51130563;

  internal static unsafe std.jd* bqb(std.fm* b) => (std.jd*) b;

  internal static unsafe void axl(std.fm* b, float* _First, float* _Last, float* _Dest, std.cu __unnamed003)
  {
    Module1.azl(_First, _Last, _Dest, (std.jd*) b);
  }

  /// <summary>
  /// Capacity in floats; shifting right by 2 divides the byte span by 4.
  /// </summary>
  internal static unsafe uint axm(std.fm* b) => (uint) (*(int*) ((nint) b + 8) - *(int*) b >> 2);

  /// <summary>
  /// 2³⁰ − 1, the largest count of 4-byte floats whose byte size fits in 32 bits.
  /// </summary>
  internal static unsafe uint axn(std.jd* A_0) => 1073741823;

  internal static unsafe std.je* bqc(std.fn* b) => (std.je*) b;

  internal static unsafe void axp(std.fn* b, std.fm* _First, std.fm* _Last, std.fm* _Dest, std.cu __unnamed003)
  {
    Module1.azn(_First, _Last, _Dest, (std.je*) b);
  }

  /// <summary>
  /// Capacity in 12-byte elements, each itself a first/last/end triple.
  /// </summary>
  internal static unsafe uint axq(std.fn* b) => (uint) ((*(int*) ((nint) b + 8) - *(int*) b) / 12);

  /// <summary>
  /// Largest count of 12-byte elements whose byte size fits in 32 bits, the limit azd also checks.
  /// </summary>
  internal static unsafe uint axr(std.je* A_0) => 357913941;

  internal static unsafe std.jf* bqd(std.fo* b) => (std.jf*) b;

  internal static unsafe void axt(std.fo* b, std.ef* _First, std.ef* _Last, std.ef* _Dest, std.cu __unnamed003)
  {
    Module1.azp(_First, _Last, _Dest, (std.jf*) b);
  }

  internal static unsafe uint axu(std.fo* b) => (uint) ((*(int*) ((nint) b + 8) - *(int*) b) / 12);

  internal static unsafe uint axv(std.jf* A_0) => 357913941;

  internal static unsafe std.jc* bqe(std.ji* b) => (std.jc*) b;

  internal static unsafe std.hf* bpx(std.hv* b) => (std.hf*) b;

  internal static unsafe std.hn* bpy(std.hw* b) => (std.hn*) b;

  internal static unsafe std.jd* bqf(std.jj* b) => (std.jd*) b;

  internal static unsafe std.je* bqg(std.jk* b) => (std.je*) b;

  internal static unsafe std.jf* bqh(std.jl* b) => (std.jf*) b;

  /// <summary>
  /// Copies one 32-bit word from c into b and returns b; the tag argument is ignored.
  /// </summary>
  internal static unsafe std.iz* axx(std.iz* b, std._Zero_then_variadic_args_t __unnamed000, std._Facet_base** c)
  {
    *(int*) b = *(int*) c;
    return b;
  }

  /// <summary>
  /// Element distance between two byte pointers.
  /// </summary>
  internal static unsafe int axy(sbyte* _First, sbyte* _Last) => (int) (_Last - _First);

  internal static unsafe sbyte* aya(sbyte** _Val) => *_Val;

  /// <summary>
  /// Copies the range with memmove and returns the destination end; three doubles are 24 bytes, so
  /// the result is _Dest + 24.
  /// </summary>
  internal static unsafe double* ayb(double* _First, double* _Last, double* _Dest)
  {
    uint byteCount = (uint) (int) ((nint) _Last - (nint) _First);
    Module1.memmove(_Dest, _First, byteCount);
    return (double*) ((int) byteCount + (nint) _Dest);
  }

  internal static unsafe double* ayc(double** _Val) => *_Val;

  internal static unsafe uint* ayf(uint* _Ptr) => _Ptr;

  internal static unsafe uint* ayh(uint** _Val) => *_Val;

  internal static unsafe float* ayp(float* _Ptr) => _Ptr;

  internal static unsafe float* ayr(float** _Val) => *_Val;

  /// <summary>
  /// Passes the current last pointer at +4 to aei, then advances last by 24 bytes, one element; the
  /// caller must have room for it.
  /// </summary>
  internal static unsafe void ayu(std.jy* b)
  {
    Module1.aei(*(int*) ((nint) b + 4));
    *(int*) ((nint) b + 4) = *(int*) ((nint) b + 4) + 24;
  }

  internal static unsafe std.fm* ayv(std.fm* _Ptr) => _Ptr;

  internal static unsafe void ayw(std.je* __unnamed000, std.fm* _Ptr) => Module1.axk(_Ptr);

  /// <summary>
  /// Builds an empty triple in place at the last slot and advances last by 12 bytes, appending one
  /// element without checking capacity.
  /// </summary>
  internal static unsafe void ayx(std.jt* b)
  {
    std.fm* fmPtr1 = (std.fm*) *(int*) ((nint) b + 4);
    *(int*) fmPtr1 = 0;
    *(int*) ((nint) fmPtr1 + 4) = 0;
    *(int*) ((nint) fmPtr1 + 8) = 0;
    *(int*) ((nint) b + 4) = *(int*) ((nint) b + 4) + 12;
  }

  internal static unsafe std.ef* ayy(std.ef* _Ptr) => _Ptr;

  internal static unsafe void ayz(std.jf* __unnamed000, std.ef* _Ptr) => Module1.azv(_Ptr);

  internal static unsafe void aza(std.js* b)
  {
    std.ef* efPtr1 = (std.ef*) *(int*) ((nint) b + 4);
    *(int*) efPtr1 = 0;
    *(int*) ((nint) efPtr1 + 4) = 0;
    *(int*) ((nint) efPtr1 + 8) = 0;
    *(int*) ((nint) b + 4) = *(int*) ((nint) b + 4) + 12;
  }

  internal static unsafe sbyte* azb(sbyte* _Ptr) => _Ptr;

  /// <summary>
  /// Converts a record count to bytes, calling yv first when the count is past the limit so the
  /// multiply cannot wrap; 1000 gives 84000.
  /// </summary>
  internal static uint azc(uint _Count)
  {
    if (_Count > 51130563U)
      Module1.yv();
    return _Count * 84U;
  }

  /// <summary>
  /// Same conversion for 12-byte elements, for example 10 giving 120.
  /// </summary>
  internal static uint azd(uint _Count)
  {
    if (_Count > 357913941U)
      Module1.yv();
    return _Count * 12U;
  }

  /// <summary>
  /// Copies with memmove and returns the destination advanced by the byte count rounded down to
  /// whole 4-byte values.
  /// </summary>
  internal static unsafe uint* azf(uint* _First, uint* _Last, uint* _Dest, std.jc* _Al)
  {
    int byteCount = (int) ((nint) _Last - (nint) _First);
    Module1.memmove(_Dest, _First, (uint) byteCount);
    return (uint*) ((byteCount >> 2) * 4 + (nint) _Dest);
  }

  internal static unsafe uint* azg(uint** _It) => *_It;

  internal static unsafe sbyte* azh(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.hf* _Al)
  {
    int byteCount = (int) (_Last - _First);
    Module1.memmove(_Dest, _First, (uint) byteCount);
    return (sbyte*) (byteCount + (nint) _Dest);
  }

  internal static unsafe sbyte* azi(sbyte** _It) => *_It;

  internal static unsafe eRCM_Kernel.classMain.ProSimDataTable* azk(eRCM_Kernel.classMain.ProSimDataTable** _It) => *_It;

  internal static unsafe float* azl(float* _First, float* _Last, float* _Dest, std.jd* _Al)
  {
    int byteCount = (int) ((nint) _Last - (nint) _First);
    Module1.memmove(_Dest, _First, (uint) byteCount);
    return (float*) ((byteCount >> 2) * 4 + (nint) _Dest);
  }

  internal static unsafe float* azm(float** _It) => *_It;

  internal static unsafe std.fm* azo(std.fm** _It) => *_It;

  internal static unsafe std.ef* azq(std.ef** _It) => *_It;

  /// <summary>
  /// Runs axk on the element, then frees its 12 bytes only when bit 0 of A_0 is set; it returns b
  /// in both cases.
  /// </summary>
  internal static unsafe void* azr(std.fm* b, uint A_0)
  {
    Module1.axk(b);
    if ((A_0 & 1U) != 0U)
      Module1.delete(b, 12U);
    return b;
  }

  internal static unsafe void* azs(std.ef* b, uint A_0)
  {
    Module1.azv(b);
    if ((A_0 & 1U) != 0U)
      Module1.delete(b, 12U);
    return b;
  }

  /// <summary>
  /// Reads the first word and hands it to ago only when it is non-zero, so an empty handle is left
  /// alone.
  /// </summary>
  internal static unsafe void azt(std.ke* b)
  {
    uint address = (uint) *(int*) b;
    if (address == 0U)
      return;
    Module1.ago(address);
  }

  internal static unsafe void azu(std.ef* b) => Module1.azv(b);

  internal static unsafe std._Facet_base** azw(std._Facet_base** _Arg) => _Arg;

  /// <summary>
  /// Always true, since any sbyte lies within sbyte's own range.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool azx(sbyte** __unnamed000, sbyte* _Val)
  {
    return sbyte.MinValue <= *_Val && *_Val <= sbyte.MaxValue;
  }

  internal static unsafe double* azy(double* _Arg) => _Arg;

  internal static unsafe void azz(std.gx* __unnamed000, double* _Ptr, double* b) => *_Ptr = *b;

  internal static unsafe std.bq* baa(std.bq* _Arg) => _Arg;

  internal static unsafe std.bq* bai(std.bq* _Arg) => _Arg;

  internal static unsafe void bak(std.hb* __unnamed000, std.bq* _Ptr) => Module1.aei(_Ptr);

  /// <summary>
  /// Sets first, last and end to zero, giving an empty triple.
  /// </summary>
  internal static unsafe void bal(std.je* __unnamed000, std.fm* _Ptr)
  {
    *(int*) _Ptr = 0;
    *(int*) ((nint) _Ptr + 4) = 0;
    *(int*) ((nint) _Ptr + 8) = 0;
  }

  internal static unsafe void bam(std.jf* __unnamed000, std.ef* _Ptr)
  {
    *(int*) _Ptr = 0;
    *(int*) ((nint) _Ptr + 4) = 0;
    *(int*) ((nint) _Ptr + 8) = 0;
  }

  internal static unsafe uint* ban(uint* _Arg) => _Arg;

  internal static unsafe uint* bao(uint* _First, uint* _Last, uint* _Dest)
  {
    uint byteCount = (uint) (int) ((nint) _Last - (nint) _First);
    Module1.memmove(_Dest, _First, byteCount);
    return (uint*) ((int) byteCount + (nint) _Dest);
  }

  internal static unsafe sbyte* baq(sbyte* _First, sbyte* _Last, sbyte* _Dest)
  {
    uint byteCount = (uint) (int) (_Last - _First);
    Module1.memmove(_Dest, _First, byteCount);
    return (sbyte*) ((int) byteCount + (nint) _Dest);
  }

  internal static unsafe eRCM_Kernel.classMain.ProSimDataTable* bas(eRCM_Kernel.classMain.ProSimDataTable* _Arg) => _Arg;

  /// <summary>
  /// Copies the whole record from A_0 into b by value and returns b.
  /// </summary>
  internal static unsafe eRCM_Kernel.classMain.ProSimDataTable* bag(
    eRCM_Kernel.classMain.ProSimDataTable* b,
    eRCM_Kernel.classMain.ProSimDataTable* A_0)
  {
    *b = *A_0;
    return b;
  }

  /// <summary>
  /// Copies c into the slot at the last pointer, then advances last by one 84-byte record.
  /// </summary>
  internal static unsafe void bat(std.jv* b, eRCM_Kernel.classMain.ProSimDataTable* c)
  {
    Module1.bag((eRCM_Kernel.classMain.ProSimDataTable*) *(int*) ((nint) b + 4), c);
    *(int*) ((nint) b + 4) = *(int*) ((nint) b + 4) + 84;
  }

  internal static unsafe float* bau(float* _Arg) => _Arg;

  internal static unsafe float* bav(float* _First, float* _Last, float* _Dest)
  {
    uint byteCount = (uint) (int) ((nint) _Last - (nint) _First);
    Module1.memmove(_Dest, _First, byteCount);
    return (float*) ((int) byteCount + (nint) _Dest);
  }

  internal static unsafe std.fm* bax(std.fm* _Arg) => _Arg;

  /// <summary>
  /// Moves c into the last slot with the two-argument bbc, leaving c empty, then advances last by
  /// 12 bytes.
  /// </summary>
  internal static unsafe void bay(std.jt* b, std.fm* c)
  {
    Module1.bbc((std.fm*) *(int*) ((nint) b + 4), c);
    *(int*) ((nint) b + 4) = *(int*) ((nint) b + 4) + 12;
  }

  internal static unsafe std.ef* baz(std.ef* _Arg) => _Arg;

  /// <summary>
  /// Same as bay for the other element type, using the two-argument bbb.
  /// </summary>
  internal static unsafe void bba(std.js* b, std.ef* c)
  {
    Module1.bbb((std.ef*) *(int*) ((nint) b + 4), c);
    *(int*) ((nint) b + 4) = *(int*) ((nint) b + 4) + 12;
  }

  /// <summary>
  /// Empty construction: all three pointers zero.
  /// </summary>
  internal static unsafe std.ef* bbb(std.ef* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.fm* bbc(std.fm* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.fn* bbd(std.fn* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.fo* bbe(std.fo* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std._Unused_parameter* bbf(std._Unused_parameter* b, std.cu* A_0) => b;

  /// <summary>
  /// Always true for the same reason as azx; the extra tag arguments are unused.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool bbg(
    sbyte* _Val,
    std.cu __unnamed001,
    std.cu __unnamed002,
    std._Unused_parameter __unnamed003,
    std.cd __unnamed004)
  {
    return sbyte.MinValue <= *_Val && *_Val <= sbyte.MaxValue;
  }

  internal static unsafe void* bbh(uint* _It) => _It;

  internal static unsafe void* bbi(sbyte* _It) => _It;

  internal static unsafe void* bbj(eRCM_Kernel.classMain.ProSimDataTable* _It) => _It;

  internal static unsafe void* bbk(float* _It) => _It;

  internal static unsafe void* bbl(std.fm* _It) => _It;

  internal static unsafe void* bbm(std.ef* _It) => _It;

  internal static unsafe uint* bbn(uint* _Arg) => _Arg;

  /// <summary>
  /// Stores a copy of the value at b into _Ptr.
  /// </summary>
  internal static unsafe void bbo(std.jc* __unnamed000, uint* _Ptr, uint* b) => *_Ptr = *b;

  internal static unsafe sbyte* bbp(sbyte* _Arg) => _Arg;

  internal static unsafe void bbq(std.hf* __unnamed000, sbyte* _Ptr, sbyte* b) => *_Ptr = *b;

  internal static unsafe eRCM_Kernel.classMain.ProSimDataTable* bbr(
    eRCM_Kernel.classMain.ProSimDataTable* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Copy-constructs the record at _Ptr from b through bag.
  /// </summary>
  internal static unsafe void bbs(
    std.hn* __unnamed000,
    eRCM_Kernel.classMain.ProSimDataTable* _Ptr,
    eRCM_Kernel.classMain.ProSimDataTable* b)
  {
    Module1.bag(_Ptr, b);
  }

  internal static unsafe float* bbt(float* _Arg) => _Arg;

  internal static unsafe void bbu(std.jd* __unnamed000, float* _Ptr, float* b) => *_Ptr = *b;

  internal static unsafe std.fm* bbv(std.fm* _Arg) => _Arg;

  /// <summary>
  /// Moves b into _Ptr, so b is left empty afterwards.
  /// </summary>
  internal static unsafe void bbw(std.je* __unnamed000, std.fm* _Ptr, std.fm* b) => Module1.bbc(_Ptr, b);

  internal static unsafe std.ef* bbx(std.ef* _Arg) => _Arg;

  internal static unsafe void bby(std.jf* __unnamed000, std.ef* _Ptr, std.ef* b) => Module1.bbb(_Ptr, b);

  /// <summary>
  /// Zeroes the three pointers; the tag argument is ignored. The following overloads do the same
  /// for their types.
  /// </summary>
  internal static unsafe std.ji* bbz(std.ji* b, std._Zero_then_variadic_args_t A_0)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.jj* bca(std.jj* b, std._Zero_then_variadic_args_t A_0)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.jk* bcb(std.jk* b, std._Zero_then_variadic_args_t A_0)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.jl* bcc(std.jl* b, std._Zero_then_variadic_args_t A_0)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.kf* bcd(std.kf* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  /// <summary>
  /// Move: each of end, last and first is read from _Right before that field is zeroed, then all
  /// three are written to b, so b takes over the storage and _Right becomes empty. If b and _Right
  /// are the same object the values survive, because all are read before b is written.
  /// </summary>
  internal static unsafe std.ef* bbb(std.ef* b, std.ef* _Right)
  {
    int end = *(int*) ((nint) _Right + 8);
    *(int*) ((nint) _Right + 8) = 0;
    int last = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) _Right + 4) = 0;
    int first = *(int*) _Right;
    *(int*) _Right = 0;
    *(int*) b = first;
    *(int*) ((nint) b + 4) = last;
    *(int*) ((nint) b + 8) = end;
    return b;
  }

  internal static unsafe std.jc* bce(std.jc* b) => b;

  internal static unsafe std.kg* bcf(std.kg* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  /// <summary>
  /// Same move for the float-vector triple.
  /// </summary>
  internal static unsafe std.fm* bbc(std.fm* b, std.fm* _Right)
  {
    int end = *(int*) ((nint) _Right + 8);
    *(int*) ((nint) _Right + 8) = 0;
    int last = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) _Right + 4) = 0;
    int first = *(int*) _Right;
    *(int*) _Right = 0;
    *(int*) b = first;
    *(int*) ((nint) b + 4) = last;
    *(int*) ((nint) b + 8) = end;
    return b;
  }

  internal static unsafe std.jd* bcg(std.jd* b) => b;

  internal static unsafe std.kh* bch(std.kh* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.fn* bbd(std.fn* b, std.fn* _Right)
  {
    int end = *(int*) ((nint) _Right + 8);
    *(int*) ((nint) _Right + 8) = 0;
    int last = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) _Right + 4) = 0;
    int first = *(int*) _Right;
    *(int*) _Right = 0;
    *(int*) b = first;
    *(int*) ((nint) b + 4) = last;
    *(int*) ((nint) b + 8) = end;
    return b;
  }

  internal static unsafe std.je* bci(std.je* b) => b;

  internal static unsafe std.ki* bcj(std.ki* b)
  {
    *(int*) b = 0;
    *(int*) ((nint) b + 4) = 0;
    *(int*) ((nint) b + 8) = 0;
    return b;
  }

  internal static unsafe std.fo* bbe(std.fo* b, std.fo* _Right)
  {
    int end = *(int*) ((nint) _Right + 8);
    *(int*) ((nint) _Right + 8) = 0;
    int last = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) _Right + 4) = 0;
    int first = *(int*) _Right;
    *(int*) _Right = 0;
    *(int*) b = first;
    *(int*) ((nint) b + 4) = last;
    *(int*) ((nint) b + 8) = end;
    return b;
  }

  internal static unsafe std.jf* bck(std.jf* b) => b;

  internal static unsafe std.jc* bcl(std.jc* _Arg) => _Arg;

  /// <summary>
  /// Exchange: stores the new pointer as a 32-bit value and returns the one it replaced.
  /// </summary>
  internal static unsafe uint* bcm(uint** _Val, void** _New_val)
  {
    uint* oldValue = *_Val;
    uint* newValue = *(uint**) _New_val;
    *(int*) _Val = (int) newValue;
    return oldValue;
  }

  /// <summary>
  /// Builds a triple from the pointers held in c, e and f (first, last, end); the allocator
  /// argument is ignored.
  /// </summary>
  internal static unsafe std.ji* bcn(
    std.ji* b,
    std._One_then_variadic_args_t __unnamed000,
    std.jc* _Val1,
    uint** c,
    uint** e,
    uint** f)
  {
    *(int*) b = *(int*) c;
    *(int*) ((nint) b + 4) = *(int*) e;
    *(int*) ((nint) b + 8) = *(int*) f;
    return b;
  }

  internal static unsafe std.jd* bco(std.jd* _Arg) => _Arg;

  internal static unsafe float* bcp(float** _Val, void** _New_val)
  {
    float* oldValue = *_Val;
    float* newValue = *(float**) _New_val;
    *(int*) _Val = (int) newValue;
    return oldValue;
  }

  internal static unsafe std.jj* bcq(
    std.jj* b,
    std._One_then_variadic_args_t __unnamed000,
    std.jd* _Val1,
    float** c,
    float** e,
    float** f)
  {
    *(int*) b = *(int*) c;
    *(int*) ((nint) b + 4) = *(int*) e;
    *(int*) ((nint) b + 8) = *(int*) f;
    return b;
  }

  internal static unsafe std.je* bcr(std.je* _Arg) => _Arg;

  internal static unsafe std.fm* bcs(std.fm** _Val, void** _New_val)
  {
    std.fm* oldValue = *_Val;
    std.fm* newValue = *(std.fm**) _New_val;
    *(int*) _Val = (int) newValue;
    return oldValue;
  }

  internal static unsafe std.jk* bct(
    std.jk* b,
    std._One_then_variadic_args_t __unnamed000,
    std.je* _Val1,
    std.fm** c,
    std.fm** e,
    std.fm** f)
  {
    *(int*) b = *(int*) c;
    *(int*) ((nint) b + 4) = *(int*) e;
    *(int*) ((nint) b + 8) = *(int*) f;
    return b;
  }

  internal static unsafe std.jf* bcu(std.jf* _Arg) => _Arg;

  internal static unsafe std.ef* bcv(std.ef** _Val, void** _New_val)
  {
    std.ef* oldValue = *_Val;
    std.ef* newValue = *(std.ef**) _New_val;
    *(int*) _Val = (int) newValue;
    return oldValue;
  }

  internal static unsafe std.jl* bcw(
    std.jl* b,
    std._One_then_variadic_args_t __unnamed000,
    std.jf* _Val1,
    std.ef** c,
    std.ef** e,
    std.ef** f)
  {
    *(int*) b = *(int*) c;
    *(int*) ((nint) b + 4) = *(int*) e;
    *(int*) ((nint) b + 8) = *(int*) f;
    return b;
  }

  /// <summary>
  /// Stores the given first, last and end pointers as 32-bit values.
  /// </summary>
  internal static unsafe std.kf* bcd(std.kf* b, uint* _First, uint* _Last, uint* _End)
  {
    *(int*) b = (int) _First;
    *(int*) ((nint) b + 4) = (int) _Last;
    *(int*) ((nint) b + 8) = (int) _End;
    return b;
  }

  internal static unsafe std.kg* bcf(std.kg* b, float* _First, float* _Last, float* _End)
  {
    *(int*) b = (int) _First;
    *(int*) ((nint) b + 4) = (int) _Last;
    *(int*) ((nint) b + 8) = (int) _End;
    return b;
  }

  internal static unsafe std.kh* bch(std.kh* b, std.fm* _First, std.fm* _Last, std.fm* _End)
  {
    *(int*) b = (int) _First;
    *(int*) ((nint) b + 4) = (int) _Last;
    *(int*) ((nint) b + 8) = (int) _End;
    return b;
  }

  internal static unsafe std.ki* bcj(std.ki* b, std.ef* _First, std.ef* _Last, std.ef* _End)
  {
    *(int*) b = (int) _First;
    *(int*) ((nint) b + 4) = (int) _Last;
    *(int*) ((nint) b + 8) = (int) _End;
    return b;
  }

  internal static unsafe std.jc* bcx(std.jc* _Arg) => _Arg;

  internal static unsafe uint** bcy(uint** _Arg) => _Arg;

  internal static unsafe std.jd* bcz(std.jd* _Arg) => _Arg;

  internal static unsafe float** bda(float** _Arg) => _Arg;

  internal static unsafe std.je* bdb(std.je* _Arg) => _Arg;

  internal static unsafe std.fm** bdc(std.fm** _Arg) => _Arg;

  internal static unsafe std.jf* bdd(std.jf* _Arg) => _Arg;

  internal static unsafe std.ef** bde(std.ef** _Arg) => _Arg;

  /// <summary>
  /// Placement form: returns _Where unchanged and ignores the size.
  /// </summary>
  internal static unsafe void* @new(
    uint __unnamed000,
    void* _Where,
    j.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }

  /// <summary>
  /// Each float wrapper widens to double, calls Math, and narrows the result back to float.
  /// </summary>
  internal static float cosf(float _X) => (float) Math.Cos(_X);

  internal static float fabsf(float _X) => Math.Abs(_X);

  internal static float logf(float _X) => (float) Math.Log(_X);

  internal static float powf(float _X, float _Y) => (float) Math.Pow(_X, _Y);

  internal static float sinf(float _X) => (float) Math.Sin(_X);

  /// <summary>
  /// Overloads with the same behaviour as the f-suffixed wrappers above.
  /// </summary>
  internal static float abs(float _Xx) => Math.Abs(_Xx);

  internal static float cos(float _Xx) => (float) Math.Cos(_Xx);

  internal static float log(float _Xx) => (float) Math.Log(_Xx);

  internal static float pow(float _Xx, float _Yx) => (float) Math.Pow(_Xx, _Yx);

  internal static float sin(float _Xx) => (float) Math.Sin(_Xx);
}
