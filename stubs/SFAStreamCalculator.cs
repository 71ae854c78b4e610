// Plain stand-in for ProSim's SFAStreamCalculator (thermodynamics of a gas stream; not served by any registry):
// an ideal gas fixed at construction. SI units: K, atm, kmol/h, kg/m3, J/kg, J/(kg.K), Pa.s, W/(m.K).
using System;

namespace SFAStreamCalculator
{
    public class SFAStreamCalculator : IDisposable
    {
        private const double GasConstant = 8.314462618;   // J/(mol.K)

        private readonly double molarMass;                // g/mol
        private readonly double heatCapacity;             // cp, J/(kg.K)
        private readonly double viscosityAt273;           // Pa.s at 273.15 K
        private readonly bool water;

        public SFAStreamCalculator(double molarMass, double heatCapacity, double viscosityAt273, bool water)
        {
            this.molarMass = molarMass;
            this.heatCapacity = heatCapacity;
            this.viscosityAt273 = viscosityAt273;
            this.water = water;
        }

        public class Parameters
        {
            public double ConvergenceCriterion { get; set; }
            public double NonEvolutionCriterion { get; set; }
            public double BranchingCriterion { get; set; }
        }

        public bool FlashIsLLV { get; set; }
        public double CalculationTemperature { get; set; }
        public double CalculationPressure { get; set; }
        public double CalculationFlowrate { get; set; }
        public Parameters NumericalParameters { get; } = new Parameters();

        public double GlobalMolecularWeight() => molarMass;

        public bool HasWater() => water;

        // J/(kg.K)
        private double SpecificGasConstant => GasConstant / (molarMass / 1000.0);

        public double GasDensity() => CalculationPressure * 101325.0 / (SpecificGasConstant * CalculationTemperature);

        public double GasMassEnthalpy() => heatCapacity * (CalculationTemperature - 298.15);

        public double GasMassEntropy() => heatCapacity * Math.Log(CalculationTemperature / 298.15) - SpecificGasConstant * Math.Log(CalculationPressure);

        public double GasDynamicViscosity() => viscosityAt273 * Math.Pow(CalculationTemperature / 273.15, 0.7);

        public double GasThermalConductivity() => GasDynamicViscosity() * (heatCapacity + 1.25 * SpecificGasConstant);

        public void Dispose()
        {
        }
    }
}
