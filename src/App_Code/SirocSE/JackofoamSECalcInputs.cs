/*
 * Holds three numeric inputs for a Jackofoam SE calculation.
 */
namespace ThermoCalc2012.SirocSE
{
    /// <summary>
    /// Jackofoam SE輸入
    /// </summary>
    public class JackofoamSECalcInputs
    {
        public double JF200t;
        public double JF200b;
        public double JF200Br;
    }
}
