/*
 * Turns a SirocSECalcInput into quantity estimates and a U-value, with one static method per
 * product group, each returning its own output object. CalculateUVerdi reads IsoTyk from a
 * JackoporSECalcOutput, so CalculateJackopor must run first. CalculateJackopor reads IsoLag from
 * the input, not the IsoLag that CalculateSiroc computes, so the caller must set that input field
 * itself.
 */
using System;
using ThermoCalc2012.Common;

namespace ThermoCalc2012.SirocSE
{
    public class SirocSECalculators
    {
        public static SirocSECalcOutput CalculateSiroc(SirocSECalcInput input)
        {
            var result = new SirocSECalcOutput();
            //Noen utregninger
            result.RAK = (int)Math.Ceiling((input.Om - input.YH * 1.2) * 1.05 / 1.2);
            // SkarvU is nonzero only when LH exceeds 400; at exactly 400 it is 0.
            if (input.LH > 400)
            {
                result.SkarvU = (int)(result.RAK + input.YH);
            }
            else
            {
                result.SkarvU = 0;
            }

            // With RAK 31 and YH 4, (35 × 2) / 25 = 2.8 rounds up to Skarv 3, so SkarvSt is 75.
            result.Skarv = (int)Math.Ceiling((result.RAK + input.YH) * 2.0 / 25.0);
            result.SkarvSt = 25 * result.Skarv;
            result.IsoLag = (input.LH - 100) / 100;
            // LH 400 gives IsoLag 3. The (IsoLag − 1) factor makes Ppk zero when IsoLag is 1. With
            // a 100 and Om 40, 84 × 2 × 2 / 250 = 1.344 rounds up to 2, so Pst is 500.
            result.Ppk = (int)Math.Ceiling((input.a - input.Om * 0.4) * (result.IsoLag - 1.0) * 2.0 / 250.0);
            result.Pst = 250 * result.Ppk;

            result.SirocL_Ytterhorn_Hojd = input.LH;
            result.SirocL_Ytterhorn_Antal = (int)input.YH;
            result.SirocL_Ytterhorn_TotalLengd = input.YH * 1.2;
            result.SirocL_RAK_Hojd = input.LH;
            result.SirocL_RAK_Antal = result.RAK;
            result.SirocL_RAK_TotalLengd = result.RAK * 1.2;
            result.Skarvplaat_U_TotAnt = result.SkarvU;
            result.Skarvplaat_Antall = result.SkarvSt;
            result.Skarvplaat_TotAnt = result.Skarv;
            result.Plastspik_Antall = result.Pst;
            result.Plastspik_TotAnt = result.Ppk;

            return result;
        }

        public static JackoporSECalcOutput CalculateJackopor(SirocSECalcInput input)
        {
            var result = new JackoporSECalcOutput();
            result.Jackopor100_Skikt = input.IsoLag;
            result.IsoTyk = input.IsoLag * 100.0;
            // With a 100, Om 40 and IsoLag 3, 252 / 17.28 = 14.58 rounds up to 15, giving JP100m2
            // 259.2.
            result.JP100pk = (int)Math.Ceiling((input.a - input.Om * 0.4) * input.IsoLag / 17.28);
            result.JP100m2 = result.JP100pk * 17.28;
            result.JP200pk = (int)Math.Ceiling(input.IH * 0.36 / 4.32);
            result.JP200m2 = result.JP200pk * 4.32;
            result.Jackopor100_Skikt = input.IsoLag;
            result.Jackopor100_TotTjocklek = result.IsoTyk;
            result.Jackopor100_Antal = result.JP100pk;
            result.Jackopor100_TotArea = result.JP100m2;
            result.Jackopor200_Antal = result.JP200pk;
            result.Jackopor200_TotArea = result.JP200m2;
            return result;
        }

        public static double CalculateUVerdi(SirocSECalcInput input, JackoporSECalcOutput jackoporResult)
        {
            //Set some variables first
            var B = 4 * input.a / input.Om;
            // With a 100 and Om 40, B is 10 and Dperimeter is 9.5² = 90.25.
            var Dperimeter = Math.Pow((B - 0.5), 2.0);
            var Rsi = 0.13;

            // An IsoTyk of 300 gives 0.3 / 0.037 ≈ 8.11.
            var Rfi = jackoporResult.IsoTyk / 1000 / 0.037;

            var Tn = 1.0 / 17;

            /*Soil types of ground. lambda=conductivity

                Soil          Description                 lambda
                Berg          Bedrock                     1.4
                Sprengsten    Morainic soils with stones  1.8
                Sand_Moran    Sands, Morainic soils       2.2
                Lera_Silt     Silt, Clay                  3.4
            */
            //Need to know the soil index
            var JordIndex = 0.0;
            // A JO value matching none of the cases, null included, leaves JordIndex at 0, so no
            // ground term is added.
            switch (input.JO)
            {
                case "Lera_Silt":
                    JordIndex = 3.4;
                    break;
                case "Sand_Moran":
                    JordIndex = 2.2;
                    break;
                case "Sprengsten":
                    JordIndex = 1.8;
                    break;
                case "Berg":
                    JordIndex = 1.4;
                    break;
            }

            // With IsoTyk 300 and Sand_Moran, Rse ≈ 0.13 + 8.11 + 0.059 + 2.2 = 10.50, so Uw ≈
            // 0.095.
            var Rse = Rsi + Rfi + Tn + JordIndex;
            var Uw = 1 / Rse;

            var Ut = 4 * B * 0.17;
            // This equals Uw + Ut / Dperimeter; with B 10, Ut is 6.8 and the result is about 0.095
            // + 0.075 = 0.170.
            var uActive = (Uw * Dperimeter + Ut) / Dperimeter;
            return uActive;
        }

        public static JackofoamSECalcOutput CalculateJackofoam(JackofoamSECalcInputs jackofoamInput, SirocSECalcInput input)
        {
            JackofoamSECalcOutput result = new JackofoamSECalcOutput();
            result.JF200A = input.Om * jackofoamInput.JF200b + (input.YH - input.IH) * Math.Pow(jackofoamInput.JF200b, 2.0) + input.YH * (jackofoamInput.JF200Br - jackofoamInput.JF200b) * jackofoamInput.JF200Br * 4.0;
            // The thickness is truncated to int before matching. Any other value leaves
            // Jackofoam_m2pkt at 0, so the pack count below divides by zero.
            switch ((int)jackofoamInput.JF200t)
            {
                case 50:
                    result.Jackofoam_m2pkt = 5.76;
                    break;
                case 60:
                    result.Jackofoam_m2pkt = 4.32;
                    break;
                case 70:
                    result.Jackofoam_m2pkt = 3.6;
                    break;
                case 80:
                    result.Jackofoam_m2pkt = 3.6;
                    break;
                case 100:
                    result.Jackofoam_m2pkt = 2.88;
                    break;
                default:
                    break;
            }
            // An area of 24 at 4.32 per pack gives 5.56, which rounds up to 6 packs and 25.92 m2.
            result.JF200pk = (int)Math.Ceiling(result.JF200A / result.Jackofoam_m2pkt);
            result.JF200m2 = result.JF200pk * result.Jackofoam_m2pkt;
            result.Jackofoam_bredd_b = jackofoamInput.JF200b;
            result.Jackofoam_bredd_Br = jackofoamInput.JF200Br;
            result.Jackofoam_Tjocklek = jackofoamInput.JF200t;
            result.Jackofoam_Antall = result.JF200pk;
            result.Jackofoam_TotArea = result.JF200m2;

            return result;
        }

        public static ArmeringOutput CalculateArmering(SirocSECalcInput input)
        {
            var output = new ArmeringOutput();
            output.ARME = (int)MathHelper.Roundup(input.Om * 4.4, 0);
            output.NAT = (int)MathHelper.Roundup(input.a / 10 + 1, 0);
            // Multiplying by 100 after the rounding call keeps ADIST a multiple of 100.
            output.ADIST = (int)MathHelper.Roundup((input.Om * 2 + (input.a - input.Om * 0.4) * 3) / 100, 0) * 100;

            return output;
        }
    }
}
