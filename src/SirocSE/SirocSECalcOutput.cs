/*
 * Holds a calculation result as public int and double fields with no logic of its own. Whatever
 * fills it sets the fields directly, and readers take them as they were set.
 */
namespace ThermoCalc2012.SirocSE
{
    /// <summary>
    /// Every field starts at zero until assigned, because there is no constructor or initializer.
    /// </summary>
    public class SirocSECalcOutput
    {
        public int RAK;
        public int SkarvU;
        public int Skarv;
        public int SkarvSt;
        public int Ppk;
        public double Pst;
        public double U_Verdi_value;
        public double FB;
        public double OppVA;
        public double Ri;
        public double Riso;
        public double Rbet;
        public double Rgrunn;
        public double SumR;
        public double Ui;
        public double Ulinje;
        public double Uv;
        public int SirocL_Ytterhorn_Hojd;
        public int SirocL_Ytterhorn_Antal;
        public double SirocL_Ytterhorn_TotalLengd;
        public int SirocL_RAK_Hojd;
        public int SirocL_RAK_Antal;
        public double SirocL_RAK_TotalLengd;
        public int Skarvplaat_U_TotAnt;
        public int Skarvplaat_TotAnt;
        public double Plastspik_Antall;
        public int Plastspik_TotAnt;
        public int Skarvplaat_Antall;
        public double IsoLag;
    }

}
