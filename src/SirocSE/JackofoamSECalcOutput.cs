/*
 * Carries the results of SirocSECalculators.CalculateJackofoam, which writes the pack count and
 * area both to JF200 fields and to matching Jackofoam_ fields.
 */
namespace ThermoCalc2012.SirocSE
{
    public class JackofoamSECalcOutput
    {
        public double JF200A;
        public int JF200pk;
        public double Jackofoam_m2pkt;
        public double JF200m2;
        public double Jackofoam_bredd_b;
        public double Jackofoam_bredd_Br;
        public double Jackofoam_Tjocklek;
        public int Jackofoam_Antall;
        public double Jackofoam_TotArea;
    }
}
