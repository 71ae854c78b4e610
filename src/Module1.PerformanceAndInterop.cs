/*
 * Computes per-cylinder compressor quantities from a raw unit record addressed by byte offsets,
 * and connects native callers to a managed SFAStreamCalculator held through GC handles. The record
 * methods read a cylinder count at byte 64 and walk 360-float rows spaced 1440 bytes apart per
 * cylinder: bdr finds crossing points on two pressure rows and writes clamped values, bds and bdt
 * read those exact slots, and bdu integrates each pressure row against the row at byte 105088. The
 * wrapper methods take a ProSimLibRef pointer from the first field of a ProSimLibWrapper, and bgj
 * turns the 32-bit handle it holds back into the calculator. Along the way they convert between
 * field units and the calculator's Kelvin, atmospheres and kmol/h. The remaining methods manage
 * those handles, resize a native vector of doubles, and run module load and unload steps guarded
 * by shared static fields.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// For each cylinder, scans two 360-float rows (bytes 58948 and 73348) for threshold crossings,
    /// reads the row at byte 105088 at the crossing index, and writes two values per pass, each
    /// floored at 0.001. Pass one writes bytes 58228 and 58308 and pass two writes 58268 and 58348,
    /// moving 4 bytes per cylinder. bds and bdt read these slots, so bdr must run before them.
    /// </summary>
    internal static unsafe void bdr(eRCM_Kernel.MMSUnit* b)
    {
        int rowOffset;
        int index;
        float threshold;
        float sample;
        float average;
        float curveAverage;
        float suctionEfficiency;
        float dischargeEfficiency;
        double clamped;
        eRCM_Kernel.MMSUnit* output;
        eRCM_Kernel.MMSUnit* suctionOutput;
        eRCM_Kernel.MMSUnit* referenceCursor;
        eRCM_Kernel.MMSUnit* compareCursor;
        eRCM_Kernel.MMSUnit* scanCursor;
        int cylinder = 0;
        // The cylinder count is the int at byte 64. Zero or a negative count skips the pass, so
        // the do-while below never runs for an empty unit.
        if (0 < *((int*)((byte*)b + 64)))
        {
            rowOffset = 0;
            // referenceCursor points at element 180 of the first row (58948 + 180*4) and
            // compareCursor at element 184; every later offset in this pass is taken relative to
            // these two.
            output = (eRCM_Kernel.MMSUnit*)((byte*)b + 58228);
            referenceCursor = (eRCM_Kernel.MMSUnit*)((byte*)b + 59668);
            compareCursor = (eRCM_Kernel.MMSUnit*)((byte*)b + 59684);
            do
            {
                index = 2;
                // The threshold is element 180. compareCursor - 728 is element 2, so the scan only
                // runs when element 2 lies above the threshold; otherwise index stays 2.
                threshold = *((float*)referenceCursor);
                if (*((float*)((byte*)compareCursor - 728)) > threshold)
                {
                    // scanCursor starts at element 2 and is advanced before each test, so the
                    // first element checked is 3. The loop leaves index at the first element at or
                    // below the threshold, capped at 360. Example: elements 3 to 7 above and
                    // element 8 below gives index 8.
                    scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)referenceCursor - 712);
                    do
                    {
                        index++;
                        scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)scanCursor + 4);
                        if (!(*((float*)scanCursor) > threshold))
                        {
                            break;
                        }
                    }
                    while (index < 360);
                }
                // sample is element index of the row at byte 105088, and average is its mean with
                // element index-1. curveAverage is the mean of the same two elements of the
                // scanned row, so all three describe the step that straddles the crossing.
                sample = *((float*)((byte*)b + (index + rowOffset) * 4 + 105088));
                average = (*((float*)((byte*)b + (index + rowOffset) * 4 + 105084)) + sample) * 0.5f;
                curveAverage = (*((float*)((byte*)b + (index + rowOffset) * 4 + 58948)) + *((float*)((byte*)b + (index + rowOffset) * 4 + 58944))) * 0.5f;
                // A midpoint still above the threshold selects the single sample; otherwise the
                // two-point average is used. Either way the stored value is one minus the chosen
                // reading, written 80 bytes (20 floats) after the output slot.
                if (curveAverage > threshold)
                {
                    suctionEfficiency = 1f - sample;
                    suctionOutput = (eRCM_Kernel.MMSUnit*)((byte*)output + 80);
                    *((float*)suctionOutput) = suctionEfficiency;
                }
                else
                {
                    suctionEfficiency = 1f - average;
                    suctionOutput = (eRCM_Kernel.MMSUnit*)((byte*)output + 80);
                    *((float*)suctionOutput) = suctionEfficiency;
                }
                // Second search: the threshold is element 0 and compareCursor is element 184. If
                // element 184 lies below the threshold, scanning starts at 185 and stops at the
                // first element not below it, capped at 360.
                index = 184;
                threshold = *((float*)((byte*)referenceCursor - 720));
                if (*((float*)compareCursor) < threshold)
                {
                    scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)referenceCursor + 16);
                    do
                    {
                        index++;
                        scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)scanCursor + 4);
                        if (!(*((float*)scanCursor) < threshold))
                        {
                            break;
                        }
                    }
                    while (index < 360);
                }
                sample = *((float*)((byte*)b + (index + rowOffset) * 4 + 105088));
                average = (*((float*)((byte*)b + (index + rowOffset) * 4 + 105084)) + sample) * 0.5f;
                curveAverage = (*((float*)((byte*)b + (index + rowOffset) * 4 + 58948)) + *((float*)((byte*)b + (index + rowOffset) * 4 + 58944))) * 0.5f;
                // This value is stored without subtracting from one, and a tie goes to the
                // averaged reading because the test is >=.
                if (curveAverage >= threshold)
                {
                    dischargeEfficiency = average;
                    *((float*)output) = average;
                }
                else
                {
                    dischargeEfficiency = sample;
                    *((float*)output) = sample;
                }
                // Both values are raised to at least 0.001 after being written, overwriting the
                // raw stores above: -0.2 becomes 0.001 while 0.4 is kept.
                clamped = suctionEfficiency;
                if (0.001 > clamped)
                {
                    clamped = 0.001;
                }
                *((float*)suctionOutput) = (float)clamped;
                clamped = dischargeEfficiency;
                if (0.001 > clamped)
                {
                    clamped = 0.001;
                }
                *((float*)output) = (float)clamped;
                // Next cylinder: the output slots move by one float, the row index by 360
                // elements, and both cursors by 1440 bytes, one full row.
                cylinder++;
                output = (eRCM_Kernel.MMSUnit*)((byte*)output + 4);
                rowOffset += 360;
                compareCursor = (eRCM_Kernel.MMSUnit*)((byte*)compareCursor + 1440);
                referenceCursor = (eRCM_Kernel.MMSUnit*)((byte*)referenceCursor + 1440);
            }
            while (cylinder < *((int*)((byte*)b + 64)));
        }
        // The second pass mirrors the first on the row at byte 73348, with outputs 40 bytes
        // further on. Here the first value is stored directly and the second as one minus the
        // reading.
        cylinder = 0;
        if (0 < *((int*)((byte*)b + 64)))
        {
            rowOffset = 0;
            output = (eRCM_Kernel.MMSUnit*)((byte*)b + 58268);
            referenceCursor = (eRCM_Kernel.MMSUnit*)((byte*)b + 73348);
            compareCursor = (eRCM_Kernel.MMSUnit*)((byte*)b + 73356);
            do
            {
                // The threshold is element 0 of the second row. compareCursor + 716 is element
                // 181; when that lies above the threshold the scan starts at 182 and stops at the
                // first element at or below it, capped at 360.
                index = 181;
                threshold = *((float*)referenceCursor);
                if (*((float*)((byte*)compareCursor + 716)) > threshold)
                {
                    scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)referenceCursor + 724);
                    do
                    {
                        index++;
                        scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)scanCursor + 4);
                    }
                    while (index < 360 && *((float*)scanCursor) > threshold);
                }
                sample = *((float*)((byte*)b + (index + rowOffset) * 4 + 105088));
                average = (*((float*)((byte*)b + (index + rowOffset) * 4 + 105084)) + sample) * 0.5f;
                curveAverage = (*((float*)((byte*)b + (index + rowOffset) * 4 + 73348)) + *((float*)((byte*)b + (index + rowOffset) * 4 + 73344))) * 0.5f;
                // A tie goes to the averaged reading here because the test is <=.
                if (curveAverage <= threshold)
                {
                    suctionEfficiency = average;
                    suctionOutput = (eRCM_Kernel.MMSUnit*)((byte*)output + 80);
                    *((float*)suctionOutput) = average;
                }
                else
                {
                    suctionEfficiency = sample;
                    suctionOutput = (eRCM_Kernel.MMSUnit*)((byte*)output + 80);
                    *((float*)suctionOutput) = sample;
                }
                // The threshold is element 180. compareCursor is element 2, and the scan runs from
                // element 3 while elements stay below the threshold.
                index = 2;
                threshold = *((float*)((byte*)referenceCursor + 720));
                if (*((float*)compareCursor) < threshold)
                {
                    scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)referenceCursor + 8);
                    do
                    {
                        index++;
                        scanCursor = (eRCM_Kernel.MMSUnit*)((byte*)scanCursor + 4);
                    }
                    while (*((float*)scanCursor) < threshold);
                }
                sample = *((float*)((byte*)b + (index + rowOffset) * 4 + 105088));
                average = (*((float*)((byte*)b + (index + rowOffset) * 4 + 105084)) + sample) * 0.5f;
                curveAverage = (*((float*)((byte*)b + (index + rowOffset) * 4 + 73348)) + *((float*)((byte*)b + (index + rowOffset) * 4 + 73344))) * 0.5f;
                if (curveAverage >= threshold)
                {
                    dischargeEfficiency = 1f - average;
                    *((float*)output) = dischargeEfficiency;
                }
                else
                {
                    dischargeEfficiency = 1f - sample;
                    *((float*)output) = dischargeEfficiency;
                }
                clamped = suctionEfficiency;
                if (0.001 > clamped)
                {
                    clamped = 0.001;
                }
                *((float*)suctionOutput) = (float)clamped;
                clamped = dischargeEfficiency;
                if (0.001 > clamped)
                {
                    clamped = 0.001;
                }
                *((float*)output) = (float)clamped;
                cylinder++;
                output = (eRCM_Kernel.MMSUnit*)((byte*)output + 4);
                rowOffset += 360;
                compareCursor = (eRCM_Kernel.MMSUnit*)((byte*)compareCursor + 1440);
                referenceCursor = (eRCM_Kernel.MMSUnit*)((byte*)referenceCursor + 1440);
            }
            while (cylinder < *((int*)((byte*)b + 64)));
        }
        return;
    }

    /// <summary>
    /// For each cylinder, turns bdr's four clamped values into derived quantities using the
    /// exponent 1/k. k is read at byte 58908 and the two ratios at bytes 87748 and 87788, each
    /// advancing 4 bytes per cylinder. Results go to 58708/58788 for the first end and 58748/58828
    /// for the second, and the mean of each pair goes to 58628 and 58668.
    /// </summary>
    internal static unsafe void bds(eRCM_Kernel.MMSUnit* b)
    {
        eRCM_Kernel.MMSUnit* cursor;
        float exponent;
        int cylinder = 0;
        if (0 < *((int*)((byte*)b + 64)))
        {
            cursor = (eRCM_Kernel.MMSUnit*)((byte*)b + 87748);
            do
            {
                float k = *((float*)((byte*)cursor - 28840));
                float firstRatio = *((float*)cursor);
                exponent = 1f / k;
                // First value: (1 - bdr's value at byte 58308) / (r^(1/k) - 1). Example: k = 1.25
                // and r = 2 give 2^0.8 ≈ 1.741; with 0.9 read, (1 - 0.9) / 0.741 ≈ 0.135. A ratio
                // of exactly 1 zeroes the denominator, which in float arithmetic yields infinity
                // or NaN instead of throwing.
                float firstSuction = (1f - *((float*)((byte*)cursor - 29440))) / ((float)Math.Pow(firstRatio, exponent) - 1f);
                *((float*)((byte*)cursor - 29040)) = firstSuction;
                float firstInverse = 1f / firstRatio;
                // Second value: (r^(-1/k) - E) / (1 - r^(-1/k)), with E read from byte 58228. Same
                // example: 2^-0.8 ≈ 0.574, and with E = 0.5 the result is 0.074 / 0.426 ≈ 0.174.
                float firstDischarge = ((float)Math.Pow(firstInverse, exponent) - *((float*)((byte*)cursor - 29520))) / (1f - (float)Math.Pow(firstInverse, exponent));
                *((float*)((byte*)cursor - 28960)) = firstDischarge;
                // The second ratio sits 10 floats after the first and pairs with bdr's second-pass
                // slots at 58348 and 58268. The exponent from the same k is reused.
                float secondRatio = *((float*)((byte*)cursor + 40));
                float secondSuction = (1f - *((float*)((byte*)cursor - 29400))) / ((float)Math.Pow(secondRatio, exponent) - 1f);
                *((float*)((byte*)cursor - 29000)) = secondSuction;
                float secondInverse = 1f / secondRatio;
                float secondDischarge = ((float)Math.Pow(secondInverse, exponent) - *((float*)((byte*)cursor - 29480))) / (1f - (float)Math.Pow(secondInverse, exponent));
                *((float*)((byte*)cursor - 28920)) = secondDischarge;
                *((float*)((byte*)cursor - 29120)) = (firstDischarge + firstSuction) * 0.5f;
                *((float*)((byte*)cursor - 29080)) = (secondDischarge + secondSuction) * 0.5f;
                cylinder++;
                cursor = (eRCM_Kernel.MMSUnit*)((byte*)cursor + 4);
            }
            while (cylinder < *((int*)((byte*)b + 64)));
        }
        return;
    }

    /// <summary>
    /// For each cylinder and both ends, estimates a flow from swept volume, speed and corrected
    /// pressure and temperature ratios, once with suction-side readings and once with
    /// discharge-side readings. It then stores their ratio and the smaller of the two. It reads
    /// bdr's slots at 58228 to 58348, so bdr must run first.
    /// </summary>
    internal static unsafe void bdt(eRCM_Kernel.MMSUnit* b)
    {
        eRCM_Kernel.MMSUnit* cursor;
        float dischargeCapacity;
        float suctionCapacity;
        float innerSquared;
        int cylinder = 0;
        if (0 < *((int*)((byte*)b + 64)))
        {
            cursor = (eRCM_Kernel.MMSUnit*)((byte*)b + 260);
            do
            {
                float outerDiameter = *((float*)((byte*)cursor - 80));
                float outerSquared = outerDiameter * outerDiameter;
                float innerDiameter = *((float*)cursor);
                innerSquared = innerDiameter * innerDiameter;
                // Swept volume is (D² - d²) * Module1.yh * stroke (float at byte 80) / 1728, where
                // the divisor turns cubic inches into cubic feet. The outer diameter is shared by
                // both ends; only the inner diameter changes.
                double displacement = (outerSquared - innerSquared) * Module1.yh * *((float*)((byte*)b + 80)) * 0.0005787037037037037;
                double speed = *((int*)((byte*)b + 72));
                float atmosphericPressure = *((float*)((byte*)b + 88));
                float inverseBasePressure = 1f / *((float*)((byte*)b + 92));
                // Adding 460 turns °F readings into approximate Rankine. The suction temperature
                // at byte 100 + 4*cylinder is reused for both ends.
                float baseTemperatureR = *((float*)((byte*)b + 96)) + 460f;
                float inverseSuctionTemperatureR = 1f / (*((float*)((byte*)cursor - 160)) + 460f);
                float correctionFactor = *((float*)((byte*)b + 87988));
                // Suction estimate: value at byte 58308 × volume × speed × 0.00144 × ((gauge
                // pressure at 58148 + atmospheric) / base pressure) × (base temperature / suction
                // temperature) × correction, divided by the float at 87828. The discharge estimate
                // below uses the discharge-side pressure, temperature and divisor instead.
                suctionCapacity = (float)(*((float*)((byte*)cursor + 58048)) * displacement * speed * 0.00144 * ((*((float*)((byte*)cursor + 57888)) + atmosphericPressure) * inverseBasePressure) * (inverseSuctionTemperatureR * baseTemperatureR * correctionFactor) / *((float*)((byte*)cursor + 87568)));
                dischargeCapacity = (float)(*((float*)((byte*)cursor + 57968)) * displacement * speed * 0.00144 * ((*((float*)((byte*)cursor + 57808)) + atmosphericPressure) * inverseBasePressure) * (baseTemperatureR / (*((float*)((byte*)cursor + 58128)) + 460f) * correctionFactor) / *((float*)((byte*)cursor + 87648)));
                *((float*)((byte*)cursor + 58208)) = suctionCapacity / dischargeCapacity;
                // The ratio goes to byte 58468 and the smaller estimate to 58548; when the two are
                // equal the discharge estimate is stored, since the test is strict.
                if (suctionCapacity < dischargeCapacity)
                {
                    *((float*)((byte*)cursor + 58288)) = suctionCapacity;
                }
                else
                {
                    *((float*)((byte*)cursor + 58288)) = dischargeCapacity;
                }
                // The second end repeats the calculation with the inner diameter at byte 220,
                // writing to 58508 and 58588.
                float secondInnerDiameter = *((float*)((byte*)cursor - 40));
                innerSquared = secondInnerDiameter * secondInnerDiameter;
                double secondDisplacement = (outerSquared - innerSquared) * Module1.yh * *((float*)((byte*)b + 80)) * 0.0005787037037037037;
                suctionCapacity = (float)(*((float*)((byte*)cursor + 58088)) * secondDisplacement * speed * 0.00144 * ((*((float*)((byte*)cursor + 57928)) + atmosphericPressure) * inverseBasePressure) * (inverseSuctionTemperatureR * baseTemperatureR * correctionFactor) / *((float*)((byte*)cursor + 87608)));
                dischargeCapacity = (float)(*((float*)((byte*)cursor + 58008)) * secondDisplacement * speed * 0.00144 * ((*((float*)((byte*)cursor + 57848)) + atmosphericPressure) * inverseBasePressure) * (baseTemperatureR / (*((float*)((byte*)cursor + 58168)) + 460f) * correctionFactor) / *((float*)((byte*)cursor + 87688)));
                *((float*)((byte*)cursor + 58248)) = suctionCapacity / dischargeCapacity;
                if (suctionCapacity < dischargeCapacity)
                {
                    *((float*)((byte*)cursor + 58328)) = suctionCapacity;
                }
                else
                {
                    *((float*)((byte*)cursor + 58328)) = dischargeCapacity;
                }
                cylinder++;
                cursor = (eRCM_Kernel.MMSUnit*)((byte*)cursor + 4);
            }
            while (cylinder < *((int*)((byte*)b + 64)));
        }
        return;
    }

    /// <summary>
    /// Integrates work over one cycle for each end of each cylinder by the trapezoid rule: 359
    /// steps across 360 samples, each taking the mean of two neighbouring pressures times the
    /// change in the matching row at byte 105088. Results go to byte 57988 and 40 bytes later, one
    /// float per cylinder, as absolute values so the direction of traversal does not change the
    /// sign.
    /// </summary>
    internal static unsafe void bdu(eRCM_Kernel.MMSUnit* b)
    {
        float work;
        eRCM_Kernel.MMSUnit* secondCursor;
        eRCM_Kernel.MMSUnit* firstCursor;
        eRCM_Kernel.MMSUnit* output;
        eRCM_Kernel.MMSUnit* pressureRow;
        uint secondRemaining;
        float stepWork;
        float volumeChange;
        float averagePressure;
        uint firstRemaining;
        float speed;
        float stroke;
        int cylinder = 0;
        if (0 < *((int*)((byte*)b + 64)))
        {
            pressureRow = (eRCM_Kernel.MMSUnit*)((byte*)b + 73348);
            output = (eRCM_Kernel.MMSUnit*)((byte*)b + 57988);
            do
            {
                work = 0f;
                stroke = *((float*)((byte*)b + 80));
                float secondAreaFactor;
                float firstAreaFactor = *((float*)((byte*)output + 31180));
                speed = *((int*)((byte*)b + 72));
                // pressureRow - 14400 is the row at byte 58948, the one bdr scans in its first
                // pass; firstCursor + 46140 lands on byte 105088 of the same cylinder.
                firstCursor = (eRCM_Kernel.MMSUnit*)((byte*)pressureRow - 14400);
                // Counting down from 359 gives exactly 359 intervals, the last using samples 358
                // and 359.
                firstRemaining = 359u;
                do
                {
                    averagePressure = (*((float*)((byte*)firstCursor + 4)) + *((float*)firstCursor)) * 0.5f;
                    // The volume change per step is Δ × stroke × area factor (floats at bytes
                    // 89168 and 89208) / 12. Step work is ΔV × mean pressure × speed / 33000, the
                    // number of foot-pounds per minute in one horsepower. Example: Δ 0.01, stroke
                    // 6 and factor 50 give 0.25; at pressure 100 and speed 1000 that step adds ≈
                    // 0.758.
                    volumeChange = (*((float*)((byte*)firstCursor + 46144)) - *((float*)((byte*)firstCursor + 46140))) * stroke * firstAreaFactor * 0.083333336f;
                    stepWork = volumeChange * averagePressure * speed * 3.030303e-05f;
                    work = stepWork + work;
                    firstCursor = (eRCM_Kernel.MMSUnit*)((byte*)firstCursor + 4);
                    firstRemaining = firstRemaining - 1u;
                }
                while (firstRemaining > 0u);
                *((float*)output) = Math.Abs(work);
                work = 0f;
                stroke = *((float*)((byte*)b + 80));
                secondAreaFactor = *((float*)((byte*)output + 31220));
                speed = *((int*)((byte*)b + 72));
                // The second end integrates the row at byte 73348; secondCursor + 31740 is again
                // byte 105088 of the same cylinder.
                secondCursor = pressureRow;
                secondRemaining = 359u;
                do
                {
                    averagePressure = (*((float*)((byte*)secondCursor + 4)) + *((float*)secondCursor)) * 0.5f;
                    volumeChange = (*((float*)((byte*)secondCursor + 31744)) - *((float*)((byte*)secondCursor + 31740))) * stroke * secondAreaFactor * 0.083333336f;
                    stepWork = volumeChange * averagePressure * speed * 3.030303e-05f;
                    work = stepWork + work;
                    secondCursor = (eRCM_Kernel.MMSUnit*)((byte*)secondCursor + 4);
                    secondRemaining = secondRemaining - 1u;
                }
                while (secondRemaining > 0u);
                *((float*)((byte*)output + 40)) = Math.Abs(work);
                cylinder++;
                output = (eRCM_Kernel.MMSUnit*)((byte*)output + 4);
                pressureRow = (eRCM_Kernel.MMSUnit*)((byte*)pressureRow + 1440);
            }
            while (cylinder < *((int*)((byte*)b + 64)));
        }
        return;
    }

    internal static unsafe void bdx(eRCM_Kernel.MMSUnit* b)
    {
        return;
    }

    /// <summary>
    /// Raises a float to an integer power in double precision; bgr does the same for an int base
    /// and a double exponent.
    /// </summary>
    internal static double bdy(float _Left, int _Right)
    {
        return Math.Pow(_Left, _Right);
    }

    /// <summary>
    /// Each wrapper method below reads the ProSimLibRef pointer stored as the wrapper's first field
    /// and gets the calculator through bgj. Here the one-byte boolean is copied to FlashIsLLV.
    /// </summary>
    internal static unsafe void bea(eRCM_Kernel.ProSimLibWrapper* b, [MarshalAs(UnmanagedType.U1)] bool Value)
    {
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).FlashIsLLV = Value;
        return;
    }

    /// <summary>
    /// Releases the object held by the handle through bge, then frees the 4-byte ProSimLibRef. A
    /// null pointer skips both steps.
    /// </summary>
    internal static unsafe void beb(eRCM_Kernel.ProSimLibWrapper* b)
    {
        eRCM_Kernel.ProSimLibRef* m_pProSimLib = (*(eRCM_Kernel.ProSimLibRef**)b);
        if (m_pProSimLib != null)
        {
            Module1.bge((msclr.auto_gcroot*)m_pProSimLib);
            Module1.delete((void*)m_pProSimLib, 4u);
        }
        return;
    }

    /// <summary>
    /// Converts °F to Kelvin using 0.5555 as the factor: 212 °F gives 180 × 0.5555 + 273.15 =
    /// 373.14 K.
    /// </summary>
    internal static unsafe void bei(eRCM_Kernel.ProSimLibWrapper* b, double Temp_F)
    {
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).CalculationTemperature = (Temp_F - 32d) * 0.5555 + 273.15;
        return;
    }

    /// <summary>
    /// Converts back with the factor 1.8: 373.15 K gives 212 °F.
    /// </summary>
    internal static unsafe double bei(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return (Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).CalculationTemperature - 273.15) * 1.8 + 32d;
    }

    /// <summary>
    /// Adds gauge and atmospheric psi, converts to MPa (× 0.0068947…) and then to atmospheres (×
    /// 9.8692…). Example: 100 psig at 14.7 psia is 114.7 psia ≈ 0.7908 MPa ≈ 7.805 atm.
    /// </summary>
    internal static unsafe void bej(eRCM_Kernel.ProSimLibWrapper* b, double Press_psiG, double ATMPress_psiA)
    {
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).CalculationPressure = (Press_psiG * 0.0068947572931683625 + ATMPress_psiA * 0.0068947572931683625) * 9.869232667160128;
        return;
    }

    internal static unsafe double bej(eRCM_Kernel.ProSimLibWrapper* b, double ATMPress_psiA)
    {
        // Reverse: atm × 0.101325 gives MPa, the atmospheric pressure in MPa is subtracted, and ×
        // 145.04 returns psig.
        return (Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).CalculationPressure * 0.101325 - ATMPress_psiA * 0.0068947572931683625) * 145.0377377302092;
    }

    internal static unsafe void bek(eRCM_Kernel.ProSimLibWrapper* b, double Flow_MMscfd, double MW, double BasePressPSIA, double BaseTempR)
    {
        // Converts MMscfd to the calculator's molar flow through bfp with FromUnit 0.
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).CalculationFlowrate = Module1.bfp(b, 0, 1, MW, BasePressPSIA, BaseTempR, Flow_MMscfd);
        return;
    }

    internal static unsafe double bek(eRCM_Kernel.ProSimLibWrapper* b, double MW, double BasePressPSIA, double BaseTempR)
    {
        SFAStreamCalculator.SFAStreamCalculator calculator = Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b));
        // Reads the stored flow and converts it back to MMscfd through bfp with FromUnit 1.
        return Module1.bfp(b, 1, 0, MW, BasePressPSIA, BaseTempR, calculator.CalculationFlowrate);
    }

    internal static unsafe double bel(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).GlobalMolecularWeight();
    }

    /// <summary>
    /// Uses the same pressure formulas as bej, and only FromUnit picks the direction: 0 converts
    /// psig to atm, any other value converts atm to psig.
    /// </summary>
    internal static unsafe double bfn(eRCM_Kernel.ProSimLibWrapper* b, int FromUnit, int ToUnit, double ATMPress_psiA, double Value)
    {
        double atmosphericPressureMPa = ATMPress_psiA * 0.0068947572931683625;
        if (FromUnit != 0)
        {
            return (Value * 0.101325 - atmosphericPressureMPa) * 145.0377377302092;
        }
        else
        {
            return (Value * 0.0068947572931683625 + atmosphericPressureMPa) * 9.869232667160128;
        }
    }

    /// <summary>
    /// FromUnit 0 converts °F to K; any other value converts K to °F, with the same factors as bei.
    /// </summary>
    internal static unsafe double bfo(eRCM_Kernel.ProSimLibWrapper* b, int FromUnit, int ToUnit, double Value)
    {
        if (FromUnit != 0)
        {
            return (Value - 273.15) * 1.8 + 32d;
        }
        else
        {
            return (Value - 32d) * 0.5555 + 273.15;
        }
    }

    /// <summary>
    /// Both branches use the ideal-gas density MW × Pb / (10.7316 × Tb) in lb/ft³, where 10.7316 is
    /// the gas constant in psia·ft³/(lbmol·°R), so MW cancels out of the result. FromUnit 0 turns
    /// MMscfd into kmol/h; any other value does the reverse.
    /// </summary>
    internal static unsafe double bfp(eRCM_Kernel.ProSimLibWrapper* b, int FromUnit, int ToUnit, double MW, double BasePressPSIA, double BaseTempR, double Value)
    {
        if (FromUnit != 0)
        {
            // kmol/h × MW gives kg/h, × 2.20462 gives lb/h, ÷ density gives ft³/h, × 24 gives ft³
            // per day, and × 1e-6 gives MMscf/d. The /60 × 60 and ft³–m³ factors cancel.
            return MW * Value * 2.20462 * 0.016666666666666666 * 60d / (MW * BasePressPSIA / (BaseTempR * 10.7316)) * 0.02831685 * 35.31466247128476 * 24d * 1e-06;
        }
        else
        {
            // Example: 1 MMscfd at 14.7 psia and 520 °R. The molar volume is 10.7316 × 520 / 14.7
            // ≈ 379.6 ft³/lbmol, and 1e6 / 24 ≈ 41,667 ft³/h. That gives ≈ 109.8 lbmol/h, ×
            // 0.45359 ≈ 49.8 kmol/h.
            return MW * BasePressPSIA / (BaseTempR * 10.7316) * (Value * 0.02831685 * 0.041666666666666664 * 1e+06 * 60d * 35.31466247128476 * 0.016666666666666666) / MW * 0.45359290943563974;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bfr(eRCM_Kernel.ProSimLibWrapper* b)
    {
        // Returns the calculator's HasWater result, marshalled as a one-byte boolean.
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).HasWater();
    }

    /// <summary>
    /// This and the following getter/setter pairs read and write the calculator's numerical
    /// criteria directly, with no range checks.
    /// </summary>
    internal static unsafe void bfs(eRCM_Kernel.ProSimLibWrapper* b, double NewCriterion)
    {
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).NumericalParameters.ConvergenceCriterion = NewCriterion;
        return;
    }

    internal static unsafe double bfs(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).NumericalParameters.ConvergenceCriterion;
    }

    internal static unsafe void bft(eRCM_Kernel.ProSimLibWrapper* b, double NewCriterion)
    {
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).NumericalParameters.NonEvolutionCriterion = NewCriterion;
        return;
    }

    internal static unsafe double bft(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).NumericalParameters.NonEvolutionCriterion;
    }

    internal static unsafe void bfu(eRCM_Kernel.ProSimLibWrapper* b, double NewCriterion)
    {
        Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).NumericalParameters.BranchingCriterion = NewCriterion;
        return;
    }

    internal static unsafe double bfu(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).NumericalParameters.BranchingCriterion;
    }

    internal static unsafe double bfv(eRCM_Kernel.ProSimLibWrapper* b)
    {
        // This and the following gas property getters return the calculator's values in its own
        // units, with no conversion.
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).GasMassEntropy();
    }

    internal static unsafe double bfw(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).GasMassEnthalpy();
    }

    internal static unsafe double bfx(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).GasDensity();
    }

    internal static unsafe double bfy(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).GasDynamicViscosity();
    }

    internal static unsafe double bfz(eRCM_Kernel.ProSimLibWrapper* b)
    {
        return Module1.bgj((msclr.gcroot*)(*(eRCM_Kernel.ProSimLibRef**)b)).GasThermalConductivity();
    }

    // °F to K in bga: (yc + °F) * yd.
    internal const double yc = 459.67;

    internal const double yd = 5.0 / 9.0;

    /// <summary>
    /// Returns the saturation vapour pressure of water in psia for a °F temperature, using the
    /// Goff–Gratch form over liquid water. Any temperature below 32 °F returns 0.
    /// </summary>
    internal static unsafe double bga(eRCM_Kernel.ProSimLibWrapper* b, double TempF)
    {
        if (TempF < 32d) {
            return 0d;
        }

        double temperatureK = (yc + TempF) * yd;
        // 373.16 K is the formula's steam-point reference. At that temperature ratioOffset and the
        // log term vanish, so the result is ≈ 1013.246 hPa × 0.0145038 ≈ 14.70 psia.
        double boilingRatio = 373.16 / temperatureK;
        double ratioOffset = boilingRatio - 1d;

        // Math.Log is the natural log, so × 0.4342944819 converts it to log10. 0.0026798156 is
        // 1/373.16, and the final factor converts hPa to psi.
        return Math.Pow(10d, Math.Log(boilingRatio) * 5.02808 * 0.43429448190325176 - ratioOffset * 7.90298 - Math.Pow(10d, (1d - temperatureK * 0.0026798156286847465) * 11.344 - 1d) * 1.3816e-07 + (Math.Pow(10d, ratioOffset * -3.49149) - 1d) * 0.0081328 + Math.Log(1013.246) * 0.43429448190325176) * 0.014503774389728311;
    }

    /// <summary>
    /// Allocates a GC handle with no target and stores it as a 32-bit int in the first 4 bytes, so
    /// later bgj and bgp calls on this object have a handle to read or retarget.
    /// </summary>
    internal static unsafe eRCM_Kernel.ProSimLibRef* bgb(eRCM_Kernel.ProSimLibRef* b)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)b = handle.ToInt32();
        return b;
    }

    /// <summary>
    /// Releases the held object through bgd, then frees the 4-byte storage only when bit 0 of A_0
    /// is set. The pointer is returned either way and must not be used after a freeing call.
    /// </summary>
    internal static unsafe void* bgc(eRCM_Kernel.ProSimLibRef* b, uint A_0)
    {
        Module1.bgd(b);
        if ((A_0 & 1u) != 0)
        {
            Module1.delete(b, 4u);
        }
        return b;
    }

    internal static unsafe void bgd(eRCM_Kernel.ProSimLibRef* b)
    {
        Module1.bge((msclr.auto_gcroot*)b);
        return;
    }

    internal static unsafe void ada(std.ed* b, uint _Newsize, double* _Val)
    {
        // Resizes the double vector, filling any new slots with *_Val.
        Module1.bgs(b, _Newsize, _Val);
        return;
    }

    internal static unsafe SFAStreamCalculator.SFAStreamCalculator bgf(msclr.auto_gcroot* b)
    {
        // Returns the handle's current target without changing it; bgg does the same.
        return Module1.bgj((msclr.gcroot*)b);
    }

    internal static unsafe SFAStreamCalculator.SFAStreamCalculator bgg(msclr.auto_gcroot* b)
    {
        return Module1.bgj((msclr.gcroot*)b);
    }

    internal static unsafe msclr.auto_gcroot* bgh(msclr.auto_gcroot* b, SFAStreamCalculator.SFAStreamCalculator _right)
    {
        // Assigns a new target through bgo, which disposes the previous one, and returns the same
        // pointer for chaining; bgn is identical.
        Module1.bgo(b, _right);
        return b;
    }

    internal static unsafe msclr.auto_gcroot* bgi(msclr.auto_gcroot* b, SFAStreamCalculator.SFAStreamCalculator _ptr)
    {
        // Allocates a fresh handle for _ptr rather than reusing one, so it is only for storage
        // that holds no live handle; otherwise the old handle stays allocated.
        IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)b = handle.ToInt32();
        return b;
    }

    [SecuritySafeCritical]
    internal static unsafe SFAStreamCalculator.SFAStreamCalculator bgj(msclr.gcroot* b)
    {
        // Rebuilds a GCHandle from the 32-bit int at b and casts its target to
        // SFAStreamCalculator. A null target comes back as null, and a target of another type
        // throws InvalidCastException.
        IntPtr pointer = new IntPtr(*(int*)b);
        GCHandle handle = (GCHandle)pointer;
        return (SFAStreamCalculator.SFAStreamCalculator)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bgk(msclr.gcroot* b)
    {
        // Frees the handle and zeroes the stored int, leaving the slot empty.
        IntPtr pointer = new IntPtr(*(int*)b);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)b = 0;
        return;
    }

    internal static unsafe msclr.gcroot* bgl(msclr.gcroot* b, SFAStreamCalculator.SFAStreamCalculator t)
    {
        // Same as bgi: a new handle is allocated for t and written over whatever int was there.
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)b = handle.ToInt32();
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bgm(msclr.auto_gcroot* b)
    {
        // True when the handle currently has a non-null target.
        return Module1.bgj((msclr.gcroot*)b) != null;
    }

    internal static unsafe msclr.auto_gcroot* bgn(msclr.auto_gcroot* b, SFAStreamCalculator.SFAStreamCalculator _right)
    {
        Module1.bgo(b, _right);
        return b;
    }

    internal static unsafe void bgo(msclr.auto_gcroot* b, SFAStreamCalculator.SFAStreamCalculator _new_ptr)
    {
        // Assigning the object already held does nothing. Otherwise the old target is disposed
        // first if it exists and implements IDisposable, and the same handle is then retargeted
        // through bgp rather than reallocated.
        if (Module1.bgj((msclr.gcroot*)b) != _new_ptr)
        {
            if (Module1.bgj((msclr.gcroot*)b) != null)
            {
                System.IDisposable dispose = Module1.bgj((msclr.gcroot*)b) as System.IDisposable;
                if (dispose != null)
                {
                    dispose.Dispose();
                }
            }
            Module1.bgp((msclr.gcroot*)b, _new_ptr);
        }
        return;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe msclr.gcroot* bgp(msclr.gcroot* b, SFAStreamCalculator.SFAStreamCalculator t)
    {
        // Changes only the target; the handle and the stored int stay the same.
        IntPtr pointer = new IntPtr(*(int*)b);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = t;
        return b;
    }

    internal static double bgq(int _Left)
    {
        return Math.Log(_Left);
    }

    internal static double bgr(int _Left, double _Right)
    {
        return Math.Pow(_Left, _Right);
    }

    /// <summary>
    /// Resizes a native vector of doubles laid out as three 32-bit pointers: first at byte 0, last
    /// at 4 and end of capacity at 8. The size is (last - first) / 8. Example: first 1000 and last
    /// 1040 hold 5 elements; asking for 3 just moves last to 1024.
    /// </summary>
    internal static unsafe void bgs(std.ed* b, uint _Newsize, double* _Val)
    {
        uint currentSize;
        int first;
        int last = *((int*)((byte*)b + 4));
        first = *(int*)b;
        currentSize = (uint)(last - first >> 3);
        if (_Newsize < currentSize)
        {
            *((int*)((byte*)b + 4)) = (int)_Newsize * 8 + first;
        }
        else if (_Newsize > currentSize)
        {
            // Growth within capacity fills the extra slots after last with *_Val via bgu and moves
            // last to the returned end. Growth beyond capacity goes to bgt. An equal size changes
            // nothing.
            if (_Newsize > (uint)(*((int*)((byte*)b + 8)) - first >> 3))
            {
                Module1.bgt(b, _Newsize, _Val);
            }
            else
            {
                double* lastPointer = (double*)last;
                *((int*)((byte*)b + 4)) = (int)Module1.bgu(lastPointer, _Newsize - currentSize, _Val, (std.gx*)b);
            }
        }
        return;
    }

    internal static unsafe double* apg(std.ed* b, double* _Dest, uint _Count, double* _Val)
    {
        // Fills _Count doubles starting at _Dest with *_Val via bgu and returns the new end.
        return Module1.bgu(_Dest, _Count, _Val, (std.gx*)b);
    }

    internal static unsafe double* bgy(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void bgz(std.gx* __unnamed000, double* _Ptr, double* b)
    {
        *_Ptr = *b;
        return;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, o.__clr_placement_new_t __unnamed002)
    {
        // Placement form of new: returns _Where unchanged and allocates nothing.
        return _Where;
    }

    internal static void bha(Exception innerException, Exception nestedException)
    {
        // Always throws, keeping both the first failure and the exception raised while cleaning up
        // after it.
        throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void bhb(string errorMessage)
    {
        // Always throws ModuleLoadException with the given message; the overload below also keeps
        // an inner exception.
        throw new d.ModuleLoadException(errorMessage);
    }

    internal static void bhb(string errorMessage, Exception innerException)
    {
        throw new d.ModuleLoadException(errorMessage, innerException);
    }

    internal static void bhc(EventHandler handler)
    {
        // Registers handler to run when the module is torn down; bhy uses it to hook bid.
        d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
        return;
    }

    [SecuritySafeCritical]
    internal static unsafe Guid bhd(_GUID* guid)
    {
        // Copies a native GUID field by field: one 32-bit value, two 16-bit values and eight
        // single bytes, read in native byte order.
        return new Guid((uint)(*((int*)guid)), *((ushort*)((byte*)guid + 4)), *((ushort*)((byte*)guid + 6)), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint reason = xda.e.__scrt_native_dllmain_reason;
        // DllMain reasons 0 and 1 are process detach and process attach. During either one this
        // returns false, and any other reason returns true.
        switch (reason)
        {
            case 0:
            case 1:
                {
                    return false;
                }
        }
        return true;
    }

    [SecuritySafeCritical]
    internal static unsafe int bhg(void* cookie)
    {
        // Always returns 0.
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bhj()
    {
        // True when bhh() holds and xb is false, or when bhi() holds, xi is false and native
        // startup is still uninitialized; the second branch needs all three.
        return (Module1.bhh() && !Module1.xb) || (Module1.bhi() && !Module1.xi && xda.e.__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bhk()
    {
        return Module1.wz;
    }

    internal static void bhm()
    {
        // This and the following reset methods each put one shared static back to its starting
        // value: counters to 0, xg to false, and progress fields to NotStarted.
        Module1.xd = 0;
        return;
    }

    internal static void bhn()
    {
        Module1.wx = 0;
        return;
    }

    internal static void bho()
    {
        Module1.xg = false;
        return;
    }

    internal static void bhp()
    {
        Module1.xh = d.Progress.NotStarted;
        return;
    }

    internal static void bhq()
    {
        Module1.xe = d.Progress.NotStarted;
        return;
    }

    internal static void bhr()
    {
        Module1.wv = d.Progress.NotStarted;
        return;
    }

    internal static void bhs()
    {
        Module1.wy = d.Progress.NotStarted;
        return;
    }

    [SecuritySafeCritical]
    internal static unsafe void bhu(d.LanguageSupport* b)
    {
        // Records the failure message through bij, then calls bhl.
        xda.e.bij((xda.e.ot*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.bhl();
        return;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bhy(d.LanguageSupport* b)
    {
        // Sets the failure message first, then registers bid for module unload.
        xda.e.bij((xda.e.ot*)b, "The C++ module failed to load during registration for the unload events.\n");
        Module1.bhc(new System.EventHandler(Module1.bid));
        return;
    }

    [SecurityCritical]
    internal static void bia()
    {
        // Runs the native application-exit callback.
        _app_exit_callback();
        return;
    }

    [SecurityCritical]
    internal static unsafe int bib(void* cookie)
    {
        // Runs the exit callback and clears xb. _cexit runs only when xf is set, and that branch
        // also resets the native startup state to uninitialized, the state bhj's second branch
        // checks. xi is cleared in every case.
        _exit_callback();
        Module1.xb = false;
        if (Module1.xf)
        {
            Module1._cexit();
            xda.e.__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            Module1.xf = false;
        }
        Module1.xi = false;
        return 0;
    }

    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    internal static void bid(object A_0, System.EventArgs A_1)
    {
        // Returns without work when xd is 0 or when an earlier call already swapped wx to 1. The
        // atomic exchange lets only the first caller through even if several unload events race.
        if (Module1.xd == 0 || System.Threading.Interlocked.Exchange(ref Module1.wx, 1) != 0)
        {
            return;
        }
        // The decrement happens before bia runs, and bic runs only for the caller that brings xc
        // to zero.
        bool flag = System.Threading.Interlocked.Decrement(ref Module1.xc) == 0;
        Module1.bia();
        if (flag)
        {
            Module1.bic();
        }
        return;
    }

    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void bie(d.LanguageSupport* b, System.Exception innerException)
    {
        // Same teardown as bid but without the once-only guard. Any exception is handed with
        // innerException to bha, which always throws, so a failure here never returns normally.
        try
        {
            bool flag = System.Threading.Interlocked.Decrement(ref Module1.xc) == 0;
            Module1.bia();
            if (flag)
            {
                Module1.bic();
            }
        }
        catch (System.Exception exception)
        {
            Module1.bha(innerException, exception);
        }
        catch
        {
            // This untyped catch covers thrown objects that are not System.Exception and reports
            // them with no nested exception.
            Module1.bha(innerException, null);
        }
        return;
    }

    [SecurityCritical]
    internal static unsafe d.LanguageSupport* bif(d.LanguageSupport* b)
    {
        // Forwards to bil on the same object viewed as xda.e.ot and returns it for chaining.
        Module1.bil((xda.e.ot*)b);
        return b;
    }

    [SecurityCritical]
    internal static unsafe void big(d.LanguageSupport* b)
    {
        // Forwards to bik on the same object viewed as xda.e.ot.
        Module1.bik((xda.e.ot*)b);
        return;
    }
}
