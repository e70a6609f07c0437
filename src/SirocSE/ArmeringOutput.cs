namespace ThermoCalc2012.SirocSE
{
    // Indkapsler armeringsklasserne der skal afgres til siroc le elementerne
    public class ArmeringOutput
    {
        // Stral armeringsklassen for verdelementerne
        public int ARME = 0;

        // Armeringsklasse til natteelementer
        public int NAT = 0;

        // Distance for den indvendige armeringsklasse
        public int ADIST = 0;
    }
}
