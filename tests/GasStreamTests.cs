/*
 * Tests ProSimLibWrapper against a Gas calculator. The tests check that unit conversions are
 * applied on the way in and undone on the way out, and that settings and properties reach the
 * calculator. They also check that the handle helpers dispose calculators and give back native
 * memory.
 */
using System;
using eRCM_Kernel;
using Xunit;

// The gas stream through ProSimLibWrapper, the field-unit conversions and the managed handles.
public unsafe class GasStreamTests
{
    // A wrapper whose ref holds the calculator, as the kernel links them.
    static ProSimLibWrapper* Wrap(SFAStreamCalculator.SFAStreamCalculator calculator)
    {
        // Links the calculator as Program does: a reference in a 4-byte block, its address in the
        // first slot of an 8-byte wrapper.
        var reference = Module1.bgb((ProSimLibRef*)Module1.@new(4));
        Module1.bgn((msclr.auto_gcroot*)reference, calculator);
        var wrapper = (ProSimLibWrapper*)Module1.@new(8);
        *(int*)wrapper = (int)reference;
        return wrapper;
    }

    [Fact]
    public void The_wrapper_runs_the_calculator_in_field_units()
    {
        var gas = new Gas();
        var wrapper = Wrap(gas);

        // 212 °F must arrive as 373.15 K and read back as 212 °F.
        Module1.bei(wrapper, 212);
        Assert.Equal(373.15, gas.CalculationTemperature, 0.02);
        Assert.Equal(212, Module1.bei(wrapper), 0.04);
        Module1.bej(wrapper, 50, 14.7);
        // 64.7 psia over 14.6959 psia per atm gives about 4.4026 atm.
        Assert.Equal(64.7 / 14.6959, gas.CalculationPressure, 4);
        Assert.Equal(50, Module1.bej(wrapper, 14.7), 6);
        // 10 MMscfd at 14.65 psia and 520 °R: 1e7/24 scf/h of 14.65/(10.7316 × 520) lbmol/scf, 0.45359 kg/lb
        // (the code takes 1/2.20462).
        Module1.bek(wrapper, 10, 19.5, 14.65, 520);
        Assert.Equal(1e7 / 24 * 14.65 / (10.7316 * 520) * 0.45359237, gas.CalculationFlowrate, 0.01);
        Assert.Equal(10, Module1.bek(wrapper, 19.5, 14.65, 520), 4);
        // Molar mass and the water flag come from the Gas constructor.
        Assert.Equal(19.5, Module1.bel(wrapper));
        Assert.True(Module1.bfr(wrapper));

        Module1.bfs(wrapper, 1e-6);
        Module1.bft(wrapper, 2e-6);
        Module1.bfu(wrapper, 3e-6);
        // bea sets FlashIsLLV, checked below.
        Module1.bea(wrapper, true);
        Assert.Equal(1e-6, gas.NumericalParameters.ConvergenceCriterion);
        Assert.Equal(2e-6, gas.NumericalParameters.NonEvolutionCriterion);
        Assert.Equal(3e-6, gas.NumericalParameters.BranchingCriterion);
        Assert.Equal(1e-6, Module1.bfs(wrapper));
        Assert.Equal(2e-6, Module1.bft(wrapper));
        Assert.Equal(3e-6, Module1.bfu(wrapper));
        Assert.True(gas.FlashIsLLV);

        // Each property must pass through exactly, with no unit conversion.
        Assert.Equal(gas.GasMassEntropy(), Module1.bfv(wrapper));
        Assert.Equal(gas.GasMassEnthalpy(), Module1.bfw(wrapper));
        Assert.Equal(gas.GasDensity(), Module1.bfx(wrapper));
        Assert.Equal(gas.GasDynamicViscosity(), Module1.bfy(wrapper));
        Assert.Equal(gas.GasThermalConductivity(), Module1.bfz(wrapper));

        // The reference is read before beb, so the test can then check that its page was given
        // back.
        var reference = *(ProSimLibRef**)wrapper;
        Module1.beb(wrapper);
        Assert.Equal(1, gas.Disposed);
        Assert.False(Native.Mapped(reference));
    }

    [Fact]
    public void Conversions_work_both_ways()
    {
        // 50 psig at 14.7 psia is 64.7 psia, 4.4026 atm.
        Assert.Equal(64.7 / 14.6959, Module1.bfn(null, 0, 1, 14.7, 50), 4);
        Assert.Equal(50, Module1.bfn(null, 1, 0, 14.7, 64.7 / 14.6959488), 4);
        Assert.Equal(373.14, Module1.bfo(null, 0, 1, 212), 6);
        Assert.Equal(212, Module1.bfo(null, 1, 0, 373.15), 6);
        // bfp both ways runs through bek in the wrapper's test.

        // Water boils at 212 °F under one atmosphere; below freezing the code gives none.
        Assert.Equal(14.696, Module1.bga(null, 212), 0.01);
        Assert.Equal(0, Module1.bga(null, 31));
    }

    [Fact]
    public void Float_math_helpers_give_the_library_values()
    {
        Assert.Equal(8, Module1.bdy(2f, 3));
        Assert.Equal(Math.Log(10), Module1.bgq(10));
        Assert.Equal(Math.Sqrt(2), Module1.bgr(2, 0.5));
        Assert.Equal(0.5f, Module1.cosf((float)(Math.PI / 3)), 6);
        Assert.Equal(0.5f, Module1.sinf((float)(Math.PI / 6)), 6);
        Assert.Equal(2.5f, Module1.fabsf(-2.5f));
        Assert.Equal(1f, Module1.logf((float)Math.E), 6);
        Assert.Equal(9f, Module1.powf(3f, 2f));
        Assert.Equal(-0.5f, Module1.cos((float)(2 * Math.PI / 3)), 6);
        Assert.Equal(1f, Module1.sin((float)(Math.PI / 2)), 6);
        Assert.Equal(2.5f, Module1.abs(-2.5f));
        Assert.Equal(2f, Module1.log((float)(Math.E * Math.E)), 6);
        Assert.Equal(0.25f, Module1.pow(2f, -2f));
    }

    [Fact]
    public void Handles_keep_dispose_and_free_their_objects()
    {
        // A fresh reference holds no object, so bgm is false.
        var reference = Module1.bgb((ProSimLibRef*)Module1.@new(4));
        var root = (msclr.auto_gcroot*)reference;
        Assert.False(Module1.bgm(root));

        var first = new Gas();
        var second = new Gas();
        Module1.bgh(root, first);
        Assert.Same(first, Module1.bgf(root));
        // Storing the object already held must not dispose it.
        Module1.bgn(root, first);
        Assert.Equal(0, first.Disposed);
        // Storing a different object disposes the one it replaces.
        Module1.bgn(root, second);
        Assert.Equal(1, first.Disposed);
        Assert.Same(second, Module1.bgg(root));
        Assert.True(Module1.bgm(root));

        // bgc disposes the held calculator and unmaps the reference block.
        Module1.bgc(reference, 1);
        Assert.Equal(1, second.Disposed);
        Assert.False(Native.Mapped(reference));
    }
}
