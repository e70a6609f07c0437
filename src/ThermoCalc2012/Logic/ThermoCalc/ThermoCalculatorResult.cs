/*
 * Carries the quantities from a thermo-block calculation as public double properties and turns the
 * positive ones into order lines of type Varelinje. GetVarelinjer walks the block and accessory
 * quantities in a fixed order, and GetTilbehor does the same for a short extra list. Each yielded
 * line takes its article number, name, unit and price string from the Resources class and copies
 * one property into Antall. Both methods are iterators, so they read the properties only while
 * being enumerated: values must be assigned first, and enumerating again after a change gives
 * different lines. Several lines are dropped when CalcCommon.IsSwedish() returns true.
 */
using System.Collections.Generic;
using ThermoCalc2012.Common;
using ThermoCalc2012.Data;

namespace ThermoCalc2012.ThermoCalc
{
    /// <summary>
    /// Every double property starts at 0.0, so a line appears only for a quantity that a caller has
    /// set above zero; the class does no arithmetic of its own.
    /// </summary>
    public class ThermoCalculatorResult
    {
        public double Smug_meter { get; set; }
        public double vd { get; set; }
        public double antallPakkerStd350 { get; set; }

        /// <summary>
        /// Nothing in this class rounds, clamps or checks these values. A fractional count such as
        /// 12.5 in stdblvh reaches Antall unchanged when its line is built.
        /// </summary>
        public double stdblvh { get; set; }
        public double stdaa { get; set; }
        public double stdbl_last { get; set; }
        public double hjbl { get; set; }
        public double hjbl_last { get; set; }
        public double hjblSTD { get; set; }
        public double Vhjbl { get; set; }
        public double Hhjbl { get; set; }
        public double hlbl { get; set; }
        public double hlblhj { get; set; }
        public double hlblaa { get; set; }
        public double hlbl_last { get; set; }

        /// <summary>
        /// Ublaa and Ublhj feed the Thermo_U_Blokk350Apen and Thermo_U_Blokk350Hjorne lines
        /// respectively.
        /// </summary>
        public double Ublm2 { get; set; }
        public double Ublhj { get; set; }
        public double Ublaa { get; set; }
        public double Ublm2_last { get; set; }
        /// <summary>
        /// Fkil feeds the Thermo_FestekileTilUBlokk350 line, which is built only when the quantity
        /// is positive and CalcCommon.IsSwedish() returns false.
        /// </summary>
        public double Fkil { get; set; }

        /// <summary>
        /// Smug_pk is the quantity placed on the Thermo_Smyglist line.
        /// </summary>
        public double Smug_pk { get; set; }
        public double Smug_last { get; set; }

        /// <summary>
        /// StkSaal and StkPlastkile each produce their own line; the second reads resource keys
        /// that have no Thermo_ prefix.
        /// </summary>
        public double StkSaal { get; set; }
        public double StkPlastkile { get; set; }
        public double StkSaal_last { get; set; }
        public double sekkPU { get; set; }
        public double sekkPU_last { get; set; }


        /// <summary>
        /// mVev50 and mVev20 become two separate Thermo_Armeringsvev lines, one per resource set,
        /// and are never added together here.
        /// </summary>
        public double mVev { get; set; }
        public double mVev50 { get; set; }
        public double mVev50_last { get; set; }
        public double mVev20 { get; set; }
        public double mVev20_last { get; set; }

        public double stkEl { get; set; }
        public double stkEl_last { get; set; }

        /// <summary>
        /// Fb, Tkl and Sk, like Fkil, produce lines only when CalcCommon.IsSwedish() returns false.
        /// </summary>
        public double Fb { get; set; }
        public double Fb_last { get; set; }
        public double Tkl { get; set; }
        public double Tkl_last { get; set; }
        public double Sk { get; set; }
        public double Sk_last { get; set; }

        public double armering { get; set; }
        public double betong { get; set; }


        /// <summary>
        /// Giso and Pfolie are read by GetTilbehor, not by GetVarelinjer, so they appear only in
        /// the extra list.
        /// </summary>
        public double Giso { get; set; }
        public double Giso_last { get; set; }
        public double Pfolie { get; set; }
        public double Pfolie_last { get; set; }
        /// <summary>
        /// lastevolum becomes the freight line at the end of GetTilbehor.
        /// </summary>
        public double lastevolum { get; set; }

        /// <summary>
        /// The field initializer gives each instance its own 11 by 2 array with every element at
        /// 0.0. Because it is a public field holding a reference, callers can write its cells in
        /// place.
        /// </summary>
        public double[,] arrSmyglistRes = new double[11, 2];

        /// <summary>
        /// Yields up to 19 lines, one per positive quantity, in the order written below, which is
        /// the order a consumer sees. No code runs until the sequence is first enumerated, and each
        /// enumeration builds fresh Varelinje objects.
        /// </summary>
        public IEnumerable<Varelinje> GetVarelinjer()
        {
            // The test is strictly greater than zero, so 0, negative values and NaN all skip the
            // line. For example, stdaa = 12 yields one line with Antall 12, while stdaa = -1
            // yields nothing.
            if (stdaa > 0)
                yield return new Varelinje
                {
                    NobbBr = Resources.Resources.Thermo_STD_Blokk350Apen_NOBB,
                    ArtikkelNavn = Resources.Resources.Thermo_STD_Blokk350Apen,
                    Enhet = Resources.Resources.Thermo_STD_Blokk350Apen_Enhet,
                    UnitPrice = Resources.Resources.Thermo_STD_Blokk350Apen_Pris.ToDoubleOrZero(),
                    Antall = stdaa
                };

            if (stdblvh > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_STD_Blokk350Hjorne_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_STD_Blokk350Hjorne,
                        Enhet = Resources.Resources.Thermo_STD_Blokk350Hjorne_Enhet,
                        UnitPrice = Resources.Resources.Thermo_STD_Blokk350Hjorne_Pris.ToDoubleOrZero(),
                        Antall = stdblvh
                };

            if (hlblaa > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_halvblokk350Apen_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_halvblokk350Apen,
                        Enhet = Resources.Resources.Thermo_halvblokk350Apen_Enhet,
                        UnitPrice = Resources.Resources.Thermo_halvblokk350Apen_Pris.ToDoubleOrZero(),
                        Antall = hlblaa
                };

            if (hlblhj > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_halvblokk350Hjorne_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_halvblokk350Hjorne,
                        Enhet = Resources.Resources.Thermo_halvblokk350Hjorne_Enhet,
                        UnitPrice = Resources.Resources.Thermo_halvblokk350Hjorne_Pris.ToDoubleOrZero(),
                        Antall = hlblhj
                };

            if (Ublaa > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_U_Blokk350Apen_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_U_Blokk350Apen,
                        Enhet = Resources.Resources.Thermo_U_Blokk350Apen_Enhet,
                        UnitPrice = Resources.Resources.Thermo_U_Blokk350Apen_Pris.ToDoubleOrZero(),
                        Antall = Ublaa
                };

            if (Ublhj > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_U_Blokk350Hjorne_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_U_Blokk350Hjorne,
                        Enhet = Resources.Resources.Thermo_U_Blokk350Hjorne_Enhet,
                        UnitPrice = Resources.Resources.Thermo_U_Blokk350Hjorne_Pris.ToDoubleOrZero(),
                        Antall = Ublhj
                };

            // Vhjbl and Hhjbl map to separate Thermo_Hjorne350Venstre and Thermo_Hjorne350Hoyre
            // lines, so each keeps its own article number and price on the order.
            if (Vhjbl > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Hjorne350Venstre_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Hjorne350Venstre,
                        Enhet = Resources.Resources.Thermo_Hjorne350Venstre_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Hjorne350Venstre_Pris.ToDoubleOrZero(),
                        Antall = Vhjbl
                };

            if (Hhjbl > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Hjorne350Hoyre_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Hjorne350Hoyre,
                        Enhet = Resources.Resources.Thermo_Hjorne350Hoyre_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Hjorne350Hoyre_Pris.ToDoubleOrZero(),
                        Antall = Hhjbl
                };

            // Because && short-circuits, CalcCommon.IsSwedish() is called only when Fkil is
            // positive. When it returns true, the line is skipped while Fkil itself keeps its
            // value.
            if (Fkil > 0 && !CalcCommon.IsSwedish())
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_FestekileTilUBlokk350_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_FestekileTilUBlokk350,
                        Enhet = Resources.Resources.Thermo_FestekileTilUBlokk350_Enhet,
                        UnitPrice = Resources.Resources.Thermo_FestekileTilUBlokk350_Pris.ToDoubleOrZero(),
                        Antall = Fkil
                };

            // Smug_pk is placed on the line as is; with Smug_pk = 3 the line carries Antall 3.
            if (Smug_pk > 0)
                yield return new Varelinje
                {
                    NobbBr = Resources.Resources.Thermo_Smyglist_NOBB,
                    ArtikkelNavn = Resources.Resources.Thermo_Smyglist,
                    Enhet = Resources.Resources.Thermo_Smyglist_Enhet,
                    UnitPrice = Resources.Resources.Thermo_Smyglist_Pris.ToDoubleOrZero(),
                    Antall = Smug_pk
                };

            if (StkSaal > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Saaleblokk_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Saaleblokk,
                        Enhet = Resources.Resources.Thermo_Saaleblokk_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Saaleblokk_Pris.ToDoubleOrZero(),
                        Antall = StkSaal
                };

            // Plastkile_NOBB, Plastkile, Plastkile_Enhet and Plastkile_Pris are the only keys in
            // this method without the Thermo_ prefix, so renaming resources must keep these four
            // in step.
            if (StkPlastkile > 0)
                yield return new Varelinje
                {
                    NobbBr = Resources.Resources.Plastkile_NOBB,
                    ArtikkelNavn = Resources.Resources.Plastkile,
                    Enhet = Resources.Resources.Plastkile_Enhet,
                    UnitPrice = Resources.Resources.Plastkile_Pris.ToDoubleOrZero(),
                    Antall = StkPlastkile
                };

            // sekkPU becomes the Thermo_fiberpuss line under the same positive-only rule.
            if (sekkPU > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_fiberpuss_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_fiberpuss,
                        Enhet = Resources.Resources.Thermo_fiberpuss_Enhet,
                        UnitPrice = Resources.Resources.Thermo_fiberpuss_Pris.ToDoubleOrZero(),
                        Antall = sekkPU
                };

            if (mVev50 > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Armeringsvev50_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Armeringsvev50,
                        Enhet = Resources.Resources.Thermo_Armeringsvev50_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Armeringsvev50_Pris.ToDoubleOrZero(),
                        Antall = mVev50
                };

            if (mVev20 > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Armeringsvev20_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Armeringsvev20,
                        Enhet = Resources.Resources.Thermo_Armeringsvev20_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Armeringsvev20_Pris.ToDoubleOrZero(),
                        Antall = mVev20
                };

            // stkEl becomes the Thermo_TetningsMembran line and, unlike the four gated lines, is
            // kept in every case.
            if (stkEl > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_TetningsMembran_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_TetningsMembran,
                        Enhet = Resources.Resources.Thermo_TetningsMembran_Enhet,
                        UnitPrice = Resources.Resources.Thermo_TetningsMembran_Pris.ToDoubleOrZero(),
                        Antall = stkEl
                };

            // Fb, Tkl and Sk each call CalcCommon.IsSwedish() again, so the check runs once per
            // positive quantity during an enumeration rather than once per call of this method.
            if (Fb > 0 && !CalcCommon.IsSwedish())
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Forskalingsboyler_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Forskalingsboyler,
                        Enhet = Resources.Resources.Thermo_Forskalingsboyler_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Forskalingsboyler_Pris.ToDoubleOrZero(),
                        Antall = Fb
                };

            if (Tkl > 0 && !CalcCommon.IsSwedish())
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Trekiler_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Trekiler,
                        Enhet = Resources.Resources.Thermo_Trekiler_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Trekiler_Pris.ToDoubleOrZero(),
                        Antall = Tkl
                };

            // Sk is the last line of the main list; any line added after it appears after the
            // Thermo_Byggeskum entry.
            if (Sk > 0 && !CalcCommon.IsSwedish())
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Thermo_Byggeskum_NOBB,
                        ArtikkelNavn = Resources.Resources.Thermo_Byggeskum,
                        Enhet = Resources.Resources.Thermo_Byggeskum_Enhet,
                        UnitPrice = Resources.Resources.Thermo_Byggeskum_Pris.ToDoubleOrZero(),
                        Antall = Sk
                };
        }

        /// <summary>
        /// Yields at most three lines, for Giso, Pfolie and freight, in that order. Like
        /// GetVarelinjer it runs lazily and reads the property values current at enumeration time.
        /// </summary>
        public IEnumerable<Varelinje> GetTilbehor()
        {
            // Giso becomes the Jackopor_80 line; its resource keys, like the Plastfolie ones
            // below, carry no Thermo_ prefix.
            if (Giso > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Jackopor_80_NOBB,
                        ArtikkelNavn = Resources.Resources.Jackopor_80,
                        Enhet = Resources.Resources.Jackopor_80_Enhet,
                        UnitPrice = Resources.Resources.Jackopor_80_Pris.ToDoubleOrZero(),
                        Antall = Giso
                };

            // Pfolie follows the same strictly positive rule, so Pfolie = 0.5 still yields a line
            // with Antall 0.5.
            if (Pfolie > 0)
                yield return new Varelinje
                {
                        NobbBr = Resources.Resources.Plastfolie_NOBB,
                        ArtikkelNavn = Resources.Resources.Plastfolie,
                        Enhet = Resources.Resources.Plastfolie_Enhet,
                        UnitPrice = Resources.Resources.Plastfolie_Pris.ToDoubleOrZero(),
                        Antall = Pfolie
                };

            // The freight line sets no UnitPrice, so it keeps the Varelinje default. It is also
            // the only line in this class that sets Discountable, explicitly to false; the others
            // leave it at its default. It is suppressed when CalcCommon.IsSwedish() returns true.
            if (lastevolum > 0 && !CalcCommon.IsSwedish())
                yield return new Varelinje
                {
                    NobbBr = Resources.Resources.Frakt_NOBB,
                    ArtikkelNavn = Resources.Resources.Frakt,
                    Enhet = Resources.Resources.Frakt_Enhet,
                    Antall = lastevolum,
                    Discountable = false
                };
        }
    }
}
