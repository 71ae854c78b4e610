using System;
using eRCM_Kernel;
using Xunit;

// A unit of two cylinders, taken from the native heap, linked by bdj and run in the kernel's order.
public unsafe class UnitTests
{
    /// <summary>
    /// Lengths are in inches (in³ / 1728 gives ft³), pressures in psi, and temperatures in °F;
    /// adding 460 gives °R.
    /// </summary>
    const float Stroke = 6f, RodLength = 12f, Atm = 14.7f, BasePsia = 14.65f, BaseF = 60f, Correction = 0.97f;
    const int Rpm = 900;
    /// <summary>
    /// These are indexed by cylinder. A tail rod of 0 leaves the first cylinder's head end at full
    /// bore.
    /// </summary>
    static readonly float[] SuctionF = { 80f, 100f }, Bore = { 10f, 8f }, Rod = { 2f, 1.5f }, TailRod = { 0f, 1f }, K = { 1.3f, 1.25f };
    // [cylinder, end]: end 0 is the head end, 1 the crank end.
    static readonly float[,] Ps = { { 50f, 55f }, { 100f, 110f } }, Pd = { { 150f, 160f }, { 260f, 250f } };
    static readonly float[,] Zs = { { 0.98f, 0.97f }, { 0.96f, 0.95f } }, Zd = { { 0.94f, 0.93f }, { 0.92f, 0.91f } };
    // Degrees at which the valves open: head end suction in the first half turn, discharge in the second;
    // crank end the other way round.
    static readonly int[,] SuctionOpen = { { 30, 215 }, { 45, 230 } }, DischargeOpen = { { 300, 120 }, { 320, 100 } };

    static float* At(MMSUnit* u, int offset) => (float*)((byte*)u + offset);

    static MMSUnit* Build(int[,] suctionOpen, int[,] dischargeOpen, bool overshoot)
    {
        // 122452 bytes covers the highest offset used, 122412 plus two floats.
        var unit = (MMSUnit*)Module1.@new(122452);
        // bdj goes first because it writes the unit's first four slots, so the fields set below
        // are not overwritten by it.
        Module1.bdj(unit, (classMain*)Module1.@new(4), (classZMethods*)Module1.@new(4), (classKernel*)Module1.@new(4), (classNetRodLoads*)Module1.@new(4));
        *(int*)At(unit, 64) = 2;
        *(int*)At(unit, 72) = Rpm;
        *At(unit, 80) = Stroke;
        *At(unit, 84) = RodLength;
        *At(unit, 88) = Atm;
        *At(unit, 92) = BasePsia;
        *At(unit, 96) = BaseF;
        *At(unit, 87988) = Correction;
        // These are one-per-degree tables of radians at 89248 and cosines at 119492, 360 floats
        // each.
        for (int j = 0; j < 360; j++)
        {
            At(unit, 89248)[j] = (float)(j * Math.PI / 180);
            At(unit, 119492)[j] = (float)Math.Cos(j * Math.PI / 180);
        }
        for (int i = 0; i < 2; i++)
        {
            At(unit, 100)[i] = SuctionF[i];
            At(unit, 180)[i] = Bore[i];
            At(unit, 220)[i] = Rod[i];
            At(unit, 260)[i] = TailRod[i];
            At(unit, 58908)[i] = K[i];
            At(unit, 87828)[i] = Zs[i, 0];
            At(unit, 87868)[i] = Zs[i, 1];
            At(unit, 87908)[i] = Zd[i, 0];
            At(unit, 87948)[i] = Zd[i, 1];
            // Rows are 360 floats per cylinder, with cylinder i at 360 × i. The head end starts at
            // Pd and drops to Ps once suction opens.
            Curve(At(unit, 58948) + 360 * i, Pd[i, 0], Ps[i, 0], suctionOpen[i, 0], dischargeOpen[i, 0], overshoot);
            // The crank end is the other way round: it starts at Ps, and open1 is where discharge
            // opens and open2 where suction opens.
            Curve(At(unit, 73348) + 360 * i, Ps[i, 1], Pd[i, 1], dischargeOpen[i, 1], suctionOpen[i, 1], overshoot);
        }
        return unit;
    }

    // p0 at 0°, p180 from open1 to 180°, p0 again from open2; between, halfway. An overshoot carries the
    // pressure past the level it reaches at open1 and open2.
    static void Curve(float* row, float p0, float p180, int open1, int open2, bool overshoot)
    {
        float mid = (p0 + p180) / 2;
        for (int j = 0; j < 360; j++)
        {
            // For example, Curve(row, 150, 50, 30, 300) gives 150 at 0°, 100 from 1° to 29°, 50
            // from 30° to 180°, 100 from 181° to 299° and 150 from 300°.
            row[j] = j == 0 || j >= open2 ? p0 : j >= open1 && j <= 180 ? p180 : mid;
        }
        if (overshoot)
        {
            // With p0 150, p180 50 and mid 100, an overshoot gives −50 at open1 and 250 at open2.
            row[open1] = p180 + 2 * (p180 - mid);
            row[open2] = p0 + 2 * (p0 - mid);
        }
    }

    /// <summary>
    /// Every step runs in the kernel's order, even where a test checks only one of them.
    /// </summary>
    static void Run(MMSUnit* u)
    {
        Module1.bdk(u);
        Module1.bdn(u);
        Module1.bdp(u);
        Module1.bdr(u);
        Module1.bds(u);
        Module1.bdt(u);
        Module1.bdu(u);
    }

    static MMSUnit* RunFixture()
    {
        var unit = Build(SuctionOpen, DischargeOpen, false);
        Run(unit);
        return unit;
    }

    // Travel over stroke at a crank angle: r(1 − cos θ) + r²/(4L)(1 − cos 2θ), over 2r.
    static double Travel(double degrees)
    {
        // At 90° this is (1 + 0.0625 × 2) / 2 = 0.5625. At 180° it is exactly 1.
        double theta = degrees * Math.PI / 180, r = Stroke / 2;
        return ((1 - Math.Cos(theta)) + r / (4 * RodLength) * (1 - Math.Cos(2 * theta))) / 2;
    }

    /// <summary>
    /// The ratio uses absolute pressures. For cylinder 0's head end, 164.7 / 64.7 = 2.5456.
    /// </summary>
    static double Ratio(int i, int end) => (Pd[i, end] + Atm) / (Ps[i, end] + Atm);

    /// <summary>
    /// The temperature is taken in °R. For cylinder 0's head end, 540 × 2.5456^(0.3/1.3) − 460 is
    /// about 210 °F.
    /// </summary>
    static double DischargeF(int i, int end) => (SuctionF[i] + 460) * Math.Pow(Ratio(i, end), (K[i] - 1) / K[i]) - 460;

    // [end]: suction and discharge volumetric efficiency of the fixture's curves.
    static double SuctionVE(int i, int end) => end == 0 ? 1 - Travel(SuctionOpen[i, 0]) : Travel(SuctionOpen[i, 1]);

    /// <summary>
    /// Travel is symmetric about 180°, so on the return stroke it is the fraction still to sweep.
    /// SuctionVE(0, 0) = 1 − Travel(30) = 1 − 0.0826 = 0.9174.
    /// </summary>
    static double DischargeVE(int i, int end) => end == 0 ? Travel(DischargeOpen[i, 0]) : 1 - Travel(DischargeOpen[i, 1]);

    /// <summary>
    /// The head end loses the tail rod and the crank end the piston rod. Cylinder 0 gives 78.54 in²
    /// and 75.40 in².
    /// </summary>
    static double Area(int i, int end) => (Bore[i] * Bore[i] - Math.Pow(end == 0 ? TailRod[i] : Rod[i], 2)) * Math.PI / 4;

    /// <summary>
    /// The tolerance is relative, so an expected 0 passes only on an exact match.
    /// </summary>
    static void Near(double expected, double actual, double relative = 1e-5)
    {
        Assert.True(Math.Abs(actual - expected) <= relative * Math.Abs(expected), $"expected {expected}, got {actual}");
    }

    [Fact]
    public void Bdj_links_the_unit_to_its_objects()
    {
        var unit = (MMSUnit*)Module1.@new(122452);
        var main = (classMain*)Module1.@new(4);
        var z = (classZMethods*)Module1.@new(4);
        var kernel = (classKernel*)Module1.@new(4);
        var rodLoads = (classNetRodLoads*)Module1.@new(4);

        Module1.bdj(unit, main, z, kernel, rodLoads);

        Assert.Equal((int)main, ((int*)unit)[0]);
        Assert.Equal((int)z, ((int*)unit)[1]);
        Assert.Equal((int)kernel, ((int*)unit)[2]);
        Assert.Equal((int)rodLoads, ((int*)unit)[3]);
    }

    [Fact]
    public void Bdk_gives_areas_displacements_and_piston_travel()
    {
        var unit = RunFixture();

        Near(3, *At(unit, 89156));
        Near(4, *At(unit, 89160));
        Near(16, *At(unit, 89164));
        for (int i = 0; i < 2; i++)
        {
            Near(Area(i, 0), At(unit, 89168)[i]);
            Near(Area(i, 1), At(unit, 89208)[i]);
            // Cylinder 0's head end sweeps 78.54 × 6 / 1728 = 0.2727 ft³.
            Near(Area(i, 0) * Stroke / 1728, At(unit, 122372)[i]);
            Near(Area(i, 1) * Stroke / 1728, At(unit, 122412)[i]);
            // At 90° the piston is past mid-stroke by r/(2L) of a half stroke; at 180° at the end.
            Near(3 * (1 + 3 / 24.0), At(unit, 90688)[360 * i + 90]);
            // 3 in is the crank radius and 3/24 is r/(2L). At 90° that gives 3.375 in, or 0.5625
            // of the stroke.
            Near(0.5 * (1 + 3 / 24.0), At(unit, 105088)[360 * i + 90]);
            Near(1, At(unit, 105088)[360 * i + 180]);
        }
    }

    [Fact]
    public void Bdn_reads_pressures_and_compression_ratios_off_the_curves()
    {
        var unit = RunFixture();

        for (int i = 0; i < 2; i++)
        {
            // These are the gauge pressures held by the rows, copied as they are, so the check is
            // exact.
            Assert.Equal(Pd[i, 0], At(unit, 58068)[i]);
            Assert.Equal(Pd[i, 1], At(unit, 58108)[i]);
            Assert.Equal(Ps[i, 0], At(unit, 58148)[i]);
            Assert.Equal(Ps[i, 1], At(unit, 58188)[i]);
            // Ratios are taken in absolute pressure.
            Near(Ratio(i, 0), At(unit, 87748)[i]);
            Near(Ratio(i, 1), At(unit, 87788)[i]);
        }
    }

    [Fact]
    public void Bdp_gives_adiabatic_discharge_temperatures()
    {
        var unit = RunFixture();

        for (int i = 0; i < 2; i++)
        {
            Near(DischargeF(i, 0), At(unit, 58388)[i]);
            Near(DischargeF(i, 1), At(unit, 58428)[i]);
        }
    }

    [Fact]
    public void Bdr_reads_efficiencies_where_the_valves_open()
    {
        var unit = RunFixture();

        for (int i = 0; i < 2; i++)
        {
            Near(DischargeVE(i, 0), At(unit, 58228)[i]);
            Near(DischargeVE(i, 1), At(unit, 58268)[i]);
            Near(SuctionVE(i, 0), At(unit, 58308)[i]);
            Near(SuctionVE(i, 1), At(unit, 58348)[i]);
        }

        // The first cylinder's crank end holds discharge pressure to the end of its row, so its suction valve never
        // opens: 0.001, whatever the next cylinder's row (with an overshoot dip) holds.
        unit = Build(SuctionOpen, DischargeOpen, true);
        // Only cylinder 0's row is changed. Cylinder 1's row starts at offset 360.
        for (int j = 181; j < 360; j++)
        {
            At(unit, 73348)[j] = Pd[0, 1];
        }
        Run(unit);

        Assert.Equal(0.001f, At(unit, 58348)[0]);
    }

    [Fact]
    public void Bdr_takes_the_mid_step_travel_on_an_overshoot_and_floors_at_0001()
    {
        var unit = Build(SuctionOpen, DischargeOpen, true);
        Run(unit);

        for (int i = 0; i < 2; i++)
        {
            // On an overshoot the step falls between degrees − 1 and degrees, and the expected
            // value is the mean of the travel at the two.
            double Mid(int degrees) => (Travel(degrees - 1) + Travel(degrees)) / 2;
            Near(Mid(DischargeOpen[i, 0]), At(unit, 58228)[i]);
            Near(1 - Mid(DischargeOpen[i, 1]), At(unit, 58268)[i]);
            Near(1 - Mid(SuctionOpen[i, 0]), At(unit, 58308)[i]);
            Near(Mid(SuctionOpen[i, 1]), At(unit, 58348)[i]);
        }

        // Valves that open at the very end of their stroke leave next to nothing: 0.001.
        unit = Build(new[,] { { 180, 359 }, { 180, 359 } }, new[,] { { 359, 180 }, { 359, 180 } }, false);
        // Opening at 180° leaves 0. Opening at 359° leaves Travel(359) ≈ 0.000095. Both are raised
        // to the floor of 0.001.
        Run(unit);

        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(0.001f, At(unit, 58228)[i]);
            Assert.Equal(0.001f, At(unit, 58268)[i]);
            Assert.Equal(0.001f, At(unit, 58308)[i]);
            Assert.Equal(0.001f, At(unit, 58348)[i]);
        }
    }

    [Fact]
    public void Bds_gives_clearances_from_the_efficiencies()
    {
        var unit = RunFixture();

        for (int i = 0; i < 2; i++)
        {
            for (int end = 0; end < 2; end++)
            {
                // Clearance is solved from re-expansion, VE = 1 − C(r^(1/k) − 1), and for
                // discharge from DVE = (1 + C)/r^(1/k) − C. The 1e-4 tolerance allows for float
                // math.
                double expansion = Math.Pow(Ratio(i, end), 1 / K[i]);
                double fromSuction = (1 - SuctionVE(i, end)) / (expansion - 1);
                double fromDischarge = (1 / expansion - DischargeVE(i, end)) / (1 - 1 / expansion);
                Near(fromSuction, At(unit, 58708 + 40 * end)[i], 1e-4);
                Near(fromDischarge, At(unit, 58788 + 40 * end)[i], 1e-4);
                // The clearance stored at 58628 is the mean of the two estimates.
                Near((fromSuction + fromDischarge) / 2, At(unit, 58628 + 40 * end)[i], 1e-4);
            }
        }
    }

    [Fact]
    public void Bdt_gives_capacity_in_MMscfd()
    {
        var unit = RunFixture();

        for (int i = 0; i < 2; i++)
        {
            for (int end = 0; end < 2; end++)
            {
                // ft³ a turn × turns a day, at base pressure and temperature, in millions.
                double perTurn = Area(i, end) * Stroke / 1728 * Rpm * 1440 / 1e6 * (BaseF + 460) * Correction / BasePsia;
                // For cylinder 0's head end, perTurn is about 12.17, which gives a suction
                // capacity of about 1.365 MMscfd.
                double suction = SuctionVE(i, end) * perTurn * (Ps[i, end] + Atm) / (SuctionF[i] + 460) / Zs[i, end];
                double discharge = DischargeVE(i, end) * perTurn * (Pd[i, end] + Atm) / (DischargeF(i, end) + 460) / Zd[i, end];
                // The suction-to-discharge ratio is stored at 58468, and the smaller of the two,
                // the capacity, at 58548.
                Near(suction / discharge, At(unit, 58468 + 40 * end)[i], 1e-4);
                Near(Math.Min(suction, discharge), At(unit, 58548 + 40 * end)[i], 1e-4);
            }
        }
    }

    [Fact]
    public void Bdu_gives_indicated_horsepower_of_the_card()
    {
        var unit = Build(SuctionOpen, DischargeOpen, false);
        // A rectangular card: each end at one pressure for half a turn and another for the other half.
        // Its work a turn is the pressure difference times the swept volume.
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 360; j++)
            {
                // The head end is at suction pressure through 180° and the crank end at discharge
                // pressure.
                At(unit, 58948)[360 * i + j] = j <= 180 ? Ps[i, 0] : Pd[i, 0];
                At(unit, 73348)[360 * i + j] = j <= 180 ? Pd[i, 1] : Ps[i, 1];
            }
        }
        Run(unit);

        for (int i = 0; i < 2; i++)
        {
            for (int end = 0; end < 2; end++)
            {
                // Dividing by 12 turns in·lbf into ft·lbf. Cylinder 0's head end does 3927 ft·lbf
                // a turn, which × 900 / 33000 is 107.1 hp. The 1e-3 tolerance is for the
                // one-degree steps.
                double footPoundsPerTurn = (Pd[i, end] - Ps[i, end]) * Area(i, end) * Stroke / 12;
                Near(footPoundsPerTurn * Rpm / 33000, At(unit, 57988 + 40 * end)[i], 1e-3);
            }
        }
    }
}
