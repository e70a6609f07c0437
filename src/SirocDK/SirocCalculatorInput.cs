namespace ThermoCalc2012.SirocDK
{
    /// <summary>
    /// This class encapsulates a set of input parameters for
    /// the Pelmetro Siroc allround system
    /// </summary>
    public class SirocCalculatorInput
    {
        public double Areal { get; set; }
        public int InnvendigeHjorner { get; set; }
        public double Omkrets { get; set; }
        /// <summary>
        /// Compared case-sensitively against "Let" by JackoporCalculator to pick the perimeter
        /// factor.
        /// </summary>
        public string SirocType { get; set; }
        public int UtvendigeHjorner { get; set; }
        public string Tomt { get; set; }
    }
}
