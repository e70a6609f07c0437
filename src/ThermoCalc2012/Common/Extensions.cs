/*
 * Parses form text into numbers and falls back to 0 instead of throwing.
 */
using System;
using System.Web;

namespace ThermoCalc2012.Common
{
    public static class Extensions
    {
        public static double ToDoubleOrZero(this string input)
        {
            input = MathHelper.ReplaceComma(input);

            double output = 0;
            // A failed TryParse sets output to 0, so its return value needs no check.
            Double.TryParse(input, out output);
            return output;
        }

        public static int ToIntOrZero(this string input)
        {
            input = MathHelper.ReplaceComma(input);
            
            int output = 0;
            Int32.TryParse(input, out output);
            return output;
        }


    }
}
