/*
 * Public fields holding the results of CalculateJackopor, grouped by 100 and 200 variants; the
 * page passes this object to CalculateUVerdi and into SirocSEParams.
 */
namespace ThermoCalc2012.SirocSE
{
    public class JackoporSECalcOutput
    {
        public double Jackopor100_Skikt;
        public double Jackopor100_TotTjocklek;
        public int Jackopor100_Antal;
        public double Jackopor100_TotArea;
        public int Jackopor200_Antal;
        public double Jackopor200_TotArea;

        public int JP100pk;
        public double JP100m2;
        public int JP200pk;
        public double JP200m2;
        public double IsoTyk;
    }
}
