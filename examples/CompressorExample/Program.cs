/*
 * Builds one compressor unit in a native block, writes its inputs by byte offset, then runs the
 * kernel. bdk must run first, because the ideal cards are drawn on the piston travel it writes.
 * The cards are filled next, then bdn through bdu run in order, each reading what earlier steps
 * left in the same block. The table sets each end's results beside the ideal volumetric
 * efficiency, and the first cylinder's suction gas is then run through a ProSim calculator held by
 * a wrapper.
 */
using System;
using eRCM_Kernel;

// A two-cylinder unit run through the kernel on ideal indicator cards, then its suction gas through ProSim.
unsafe class Program
{
    const int Cylinders = 2;
    /// <summary>
    /// Barometric psia, added to the psig values to get absolute pressure.
    /// </summary>
    const float Atm = 14.7f;
    static readonly float[] Bore = { 10f, 8f }, Rod = { 2f, 1.5f }, TailRod = { 0f, 0f }, SuctionF = { 80f, 100f }, K = { 1.3f, 1.25f };
    // The cards: suction and discharge psig and the clearance, as a share of the swept volume.
    static readonly float[] Ps = { 50f, 100f }, Pd = { 150f, 250f }, Clearance = { 0.12f, 0.15f };

    /// <summary>
    /// Gives a float pointer at a byte offset into the unit; int fields are reached by casting the
    /// result.
    /// </summary>
    static float* At(MMSUnit* unit, int offset) => (float*)((byte*)unit + offset);

    static void Main()
    {
        // 122452 is the declared size of MMSUnit; the pages come zeroed, so any field left
        // unwritten reads as zero.
        var unit = (MMSUnit*)Module1.@new(122452);
        // bdj stores the four object addresses in the unit's first four 32-bit slots.
        Module1.bdj(unit, (classMain*)Module1.@new(4), (classZMethods*)Module1.@new(4), (classKernel*)Module1.@new(4), (classNetRodLoads*)Module1.@new(4));
        *(int*)At(unit, 64) = Cylinders;
        *(int*)At(unit, 72) = 900;
        *At(unit, 80) = 6f;
        *At(unit, 84) = 12f;
        *At(unit, 88) = Atm;
        *At(unit, 92) = 14.65f;
        *At(unit, 96) = 60f;
        *At(unit, 87988) = 1f;
        // One entry per whole degree from 0 to 359: the angle in radians and its cosine.
        for (int j = 0; j < 360; j++)
        {
            At(unit, 89248)[j] = (float)(j * Math.PI / 180);
            At(unit, 119492)[j] = (float)Math.Cos(j * Math.PI / 180);
        }
        for (int i = 0; i < Cylinders; i++)
        {
            At(unit, 100)[i] = SuctionF[i];
            At(unit, 180)[i] = Bore[i];
            At(unit, 220)[i] = Rod[i];
            At(unit, 260)[i] = TailRod[i];
            At(unit, 58908)[i] = K[i];
            // Walks the four arrays at 87828, 87868, 87908 and 87948, which hold suction and
            // discharge compressibility for the head and crank ends, setting all of them to 0.98.
            for (int z = 87828; z <= 87948; z += 40)
            {
                At(unit, z)[i] = 0.98f;
            }
        }

        Module1.bdk(unit);
        for (int i = 0; i < Cylinders; i++)
        {
            for (int j = 0; j < 360; j++)
            {
                // Share of the stroke from head-end dead centre: 0 at 0° and 1 at 180°.
                float travel = At(unit, 105088)[360 * i + j];
                // The head end is at its clearance volume at 0° and re-expands until 180°. The
                // crank end is at its clearance volume at 180°, so its volume is counted from the
                // other side.
                At(unit, 58948)[360 * i + j] = Card(i, Clearance[i] + travel, j <= 180);
                At(unit, 73348)[360 * i + j] = Card(i, Clearance[i] + 1 - travel, j >= 180);
            }
        }
        // bdn reads pressures and ratios, bdp discharge temperatures, bdr efficiencies and bds
        // clearances from those. bdt gives capacity and bdu horsepower; the later steps use the
        // earlier results.
        Module1.bdn(unit);
        Module1.bdp(unit);
        Module1.bdr(unit);
        Module1.bds(unit);
        Module1.bdt(unit);
        Module1.bdu(unit);

        Console.WriteLine("end   ratio  disch F  suct VE  (ideal)  disch VE  clearance  MMscfd    ihp");
        for (int i = 0; i < Cylinders; i++)
        {
            for (int end = 0; end < 2; end++)
            {
                // End 0 is the head end; the crank end's array sits 40 bytes after the head end's.
                float ratio = At(unit, 87748 + 40 * end)[i];
                // Cylinder 1 head end: r = 164.7/64.7 ≈ 2.546, r^(1/1.3) ≈ 2.052, so the ideal
                // efficiency is 1 − 0.12 × 1.052 ≈ 0.874.
                double ideal = 1 - Clearance[i] * (Math.Pow(ratio, 1 / K[i]) - 1);
                Console.WriteLine($"{i + 1} {(end == 0 ? "HE" : "CE")}  {ratio,5:F3}  {At(unit, 58388 + 40 * end)[i],7:F1}  {At(unit, 58308 + 40 * end)[i],7:F3}  {ideal,7:F3}  {At(unit, 58228 + 40 * end)[i],8:F3}  {At(unit, 58628 + 40 * end)[i],9:F3}  {At(unit, 58548 + 40 * end)[i],6:F3}  {At(unit, 57988 + 40 * end)[i],5:F1}");
            }
        }

        var reference = Module1.bgb((ProSimLibRef*)Module1.@new(4));
        Module1.bgn((msclr.auto_gcroot*)reference, new SFAStreamCalculator.SFAStreamCalculator(19.5, 2200, 1.1e-5, false));
        var gas = (ProSimLibWrapper*)Module1.@new(8);
        *(int*)gas = (int)reference;
        // The suction temperature is given in °F and the pressure in psig with barometric psia.
        Module1.bei(gas, SuctionF[0]);
        Module1.bej(gas, Ps[0], Atm);
        Console.WriteLine($"suction gas of cylinder 1: MW {Module1.bel(gas):F1}, {Module1.bfx(gas):F2} kg/m3, water vapour pressure {Module1.bga(gas, SuctionF[0]):F3} psia");
        Module1.beb(gas);
    }

    // The ideal card's psig at a volume (share of the swept volume): re-expansion from discharge or compression
    // from suction along p·V^k, flat at suction and discharge.
    static float Card(int i, float volume, bool expanding)
    {
        // Expanding holds p·V^k from discharge psia at the clearance volume; compressing holds it
        // from suction psia at the full volume 1 + C.
        double polytropic = expanding
            ? (Pd[i] + Atm) * Math.Pow(Clearance[i] / volume, K[i])
            : (Ps[i] + Atm) * Math.Pow((1 + Clearance[i]) / volume, K[i]);
        // Clamped between suction and discharge psig. Head end at 180°: 164.7 × (0.12/1.12)^1.3 ≈
        // 9.0 psia, about −5.7 psig, which is clamped to 50.
        return (float)Math.Min(Pd[i], Math.Max(Ps[i], polytropic - Atm));
    }
}
