/*
 * Turns a Siroc input into whole packs of two products: SuperEPS80 from the area less a perimeter
 * strip, and jP80 from the outside corners, each rounded up to a fixed pack length.
 */
using System;

namespace ThermoCalc2012.SirocDK
{
    public class JackoporCalculator
    {
        public JackoporCalculatorResult CalculateJackopor(SirocCalculatorInput input)
        {
            JackoporCalculatorResult result = new JackoporCalculatorResult();

            // This is an exact, case-sensitive match, so any other type, null included, deducts
            // the wider 0.65 strip.
            if (input.SirocType == "Let")
            {
                // Example: with Areal 100, Omkrets 40 and type "Let", (100 − 17) × 2 / 2.88 ≈
                // 57.6, which rounds up to 58, so MSuperEPS80 = 167.04.
                result.PkSuperEPS80 = (int)Math.Ceiling((((input.Areal - 0.425 * input.Omkrets) * 2.0) / 2.88));
            }
            else
            {
                result.PkSuperEPS80 = (int)Math.Ceiling((((input.Areal - 0.65 * input.Omkrets) * 2.0) / 2.88));               
            }
            result.MSuperEPS80 = result.PkSuperEPS80 * 2.88;

            result.PkjP80 = (int)Math.Ceiling(input.UtvendigeHjorner * 0.6 / 4.32);
            result.Mjp80 = result.PkjP80 * 4.32;


            return result;
            
        }
    }
    public class JackoporCalculatorResult
    {
        public double MSuperEPS80 { get; set; }
        public double Mjp80 { get; set; }
        public int PkSuperEPS80 { get; set; }
        public int PkjP80 { get; set; }

    }
}
