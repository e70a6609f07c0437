namespace ThermoCalc2012.SirocSE
{
    // Indkapsler dataen for en mur/sok/tag.
    public class SirocSECalcInput
    {
        // Lngden
        public int LH = 0;

        // Omkredsen
        public double Om = 0;

        // Udvendige hjrner
        public double YH = 0;

        // Indvendige hjrner
        public double IH = 0;

        // Arealet af bygningen (dr 31m?)
        public double a = 0;

        // Udvendig overflade
        public string JO;

        // Undergrund ved bygningen (dr 31m?)
        public string KO;

        // Surt/lst jordbund eller ubestemt (dr 31m?)
        public string LA;

        // Hvilken type isolering (10,20,30...)
        public double IsoLag = 0;

        // Adressen p bygningen
        public string AdrBygg;
    }
}
