/*
 * Holds the results of a Siroc calculation as public fields with no behavior of its own, so
 * whatever fills it writes each value directly. The int and double fields start at zero until set,
 * while the string fields start either empty or with the preset text in their initializers.
 */
namespace ThermoCalc2012.SirocDK
{
    public class SirocCalculatorResult
    {
        public int AihjL;
        public int AihjT;
        public int AligeL;
        public int AligeT;
        public int Arm110;
        public int Arm42;
        public int Arm600;
        public int Arm90;
        public int AuhjL;
        public int AuhjT;
        public int Elas;
        public int MElas;
        public double Marm600;
        public double MihjL;
        public double MihjT;
        public double MligeL;
        public double MligeT;
        public double Mpp;
        public double MSokkellas;
        public double MuhjL;
        public double MuhjT;
        public int Pp;
        public int Sokkellas;
        public int Marm800;
        public int Arm800;
        /// <summary>
        /// These sizes are kept as text rather than numbers, so a reader needing a number must
        /// parse them, and the fields that default to an empty string hold no number at all until
        /// written.
        /// </summary>
        public string ArmeringR642Bredde = "";
        public string ArmeringR642Diameter = "6";
        public string ArmeringR6_110_Bredde = "";
        public string ArmeringR6_110_Diameter = "6";
        public string ArmeringR6_90_Bredde = "";
        public string ArmeringR6_90_Diameter = "6";
        public string ArmeringR6_90_Længde = "";
        public string SirocLetInnvHjorne_Bredde = "";
        public string SirocLetInnvHjorne_Hojde = "400";
        public string SirocLetInnvHjorne_Længde = "";
        public string SirocLetLige_Bredde = "";
        public string SirocLetLige_Hojde = "400";
        public string SirocTungInnvHjorne_Bredde = "";
        public string SirocTungInnvHjorne_Hojde = "400";
        public string SirocTungInnvHjorne_Længde = "";
        public string SirocTungLige_Bredde = "";
        public string SirocTungLige_Hojde = "400";
        public string SirocTungUtvHjorne_Bredde = "800";
        public string SirocTungUtvHjorne_Hojde = "400";
    }
}
