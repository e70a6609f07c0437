/*
 * Unit tests for the calculation rules behind the three calculators and their shared helpers, run
 * against the classes directly without starting the site. Each test feeds fixed inputs and
 * compares the outputs with numbers worked out by hand. The page class is created with new, and
 * its private matrix is read through reflection. The culture test switches the thread culture and
 * restores it in a finally block, so later tests on the same thread keep the original formatting.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using ThermoCalc2012.Common;
using ThermoCalc2012.Data;
using ThermoCalc2012.SirocDK;
using ThermoCalc2012.SirocSE;
using ThermoCalc2012.ThermoCalc;
using Xunit;

namespace ThermoCalc2012.Tests
{
    public class ThermoCalcRulesTests
    {
        [Fact]
        public void MathHelper_RoundsUpToTheChosenStep()
        {
            // With 0 digits the value rounds up to a whole number, yet an excess of 0.001 is
            // expected to stay at 2 while 0.01 lifts 2.01 to 3.
            Assert.Equal(3, MathHelper.Roundup(2.01, 0));
            Assert.Equal(2, MathHelper.Roundup(2.001, 0));
            // Negative digit counts round up to tens, hundreds and thousands: 109.5 gives 110, 101
            // gives 200 and 1001 gives 2000. A positive count is expected to return -1.
            Assert.Equal(110, MathHelper.Roundup(109.5, -1));
            Assert.Equal(200, MathHelper.Roundup(101, -2));
            Assert.Equal(2000, MathHelper.Roundup(1001, -3));
            Assert.Equal(-1, MathHelper.Roundup(5, 1));

            // Ceiling rounds up to a multiple of the step: 3.672 / 1.44 = 2.55, so it returns 3 ×
            // 1.44 = 4.32. The exact multiples 2.88 (2 steps) and 17.28 (12 steps) must come back
            // unchanged despite floating-point error.
            Assert.Equal(4.32, MathHelper.Ceiling(3.672, 1.44));
            Assert.Equal(2.88, MathHelper.Ceiling(2.88, 1.44));
            Assert.Equal(17.28, MathHelper.Ceiling(17.28, 1.44));
        }

        [Fact]
        public void ReplaceCommaAndExtensions_ReadDecimalPointsInTheCommaCulture()
        {
            // A decimal point becomes a comma, and both empty and null input give "0".
            Assert.Equal("2,5", MathHelper.ReplaceComma("2.5"));
            Assert.Equal("0", MathHelper.ReplaceComma(""));
            Assert.Equal("0", MathHelper.ReplaceComma(null));

            // nb-NO uses a comma as decimal separator; the finally block restores the previous
            // culture even when an assertion fails.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("nb-NO");
            try
            {
                // Both separators parse as 2.5 under the comma culture and text gives 0;
                // ToIntOrZero returns 0 for "7.5" rather than truncating it to 7.
                Assert.Equal(2.5, "2.5".ToDoubleOrZero());
                Assert.Equal(2.5, "2,5".ToDoubleOrZero());
                Assert.Equal(0, "abc".ToDoubleOrZero());
                Assert.Equal(7, "7".ToIntOrZero());
                Assert.Equal(0, "7.5".ToIntOrZero());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FinnArmmatriseValue_TakesTheFirstRowAtOrAboveTheValue()
        {
            // The same value can map differently per column: 250 gives 4 in column 1 but 0 in
            // column 2, and a value of 0 gives 0.
            var calculator = new ThermoCalculator();
            Assert.Equal(0, calculator.FinnArmmatriseValue(0, 1));
            Assert.Equal(3, calculator.FinnArmmatriseValue(55, 2));
            Assert.Equal(2, calculator.FinnArmmatriseValue(100, 1));
            Assert.Equal(4, calculator.FinnArmmatriseValue(250, 1));
            Assert.Equal(0, calculator.FinnArmmatriseValue(250, 2));
        }

        [Fact]
        public void SetSmyglistevalue_ZeroesARowWithAZeroOrAnEmptyValue()
        {
            // The page object is created without a request. A row whose value is "0" or empty is
            // expected to be zeroed in all three cells, as rows 1 and 2 show, while row 0 keeps
            // its texts.
            var page = new _Default();
            page.SetSmyglistevalue(0, 0, "1,2");
            page.SetSmyglistevalue(0, 1, "1,5");
            page.SetSmyglistevalue(0, 2, "3");
            page.SetSmyglistevalue(1, 0, "0,9");
            page.SetSmyglistevalue(1, 1, "0");
            page.SetSmyglistevalue(1, 2, "2");
            page.SetSmyglistevalue(2, 0, "0,9");
            page.SetSmyglistevalue(2, 1, "2,1");
            page.SetSmyglistevalue(2, 2, "");

            // The private matrix is indexed as [row, column] and read through reflection, since
            // the setter has no public getter to check it with.
            var rows = (string[,])typeof(_Default).GetField("arrSmyglist", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            Assert.Equal(new[] { "1,2", "1,5", "3" }, new[] { rows[0, 0], rows[0, 1], rows[0, 2] });
            Assert.Equal(new[] { "0", "0", "0" }, new[] { rows[1, 0], rows[1, 1], rows[1, 2] });
            Assert.Equal(new[] { "0", "0", "0" }, new[] { rows[2, 0], rows[2, 1], rows[2, 2] });
        }

        [Fact]
        public void Varelinje_TotalPriceTakesOffTheDiscount()
        {
            // The total is unit price times quantity less the percentage: 200 × 3 = 600, and 25 %
            // off leaves 450.
            Assert.Equal(600, new Varelinje { UnitPrice = 200, Antall = 3 }.TotalPrice);
            Assert.Equal(450, new Varelinje { UnitPrice = 200, Antall = 3, DiscountPercentage = 25 }.TotalPrice);
        }
    }

    public class SirocDKRulesTests
    {
        /// <summary>
        /// One house serves both element types: a perimeter of 45.6 m, 6 outer and 2 inner corners
        /// and an area of 120 m².
        /// </summary>
        private static SirocCalculatorInput House(string type)
        {
            return new SirocCalculatorInput { SirocType = type, Omkrets = 45.6, UtvendigeHjorner = 6, InnvendigeHjorner = 2, Areal = 120 };
        }

        [Fact]
        public void SirocCalculator_LetFillsOnlyTheLightElements()
        {
            var result = new SirocCalculator().CalculateSiroc(House("Let"));

            // The light type fills only the L counts and leaves all heavy counts at zero; 600 mm
            // width and four 600 reinforcement lengths go with it.
            Assert.Equal(new[] { 34, 6, 2 }, new[] { result.AligeL, result.AuhjL, result.AihjL });
            Assert.Equal(new[] { 0, 0, 0 }, new[] { result.AligeT, result.AuhjT, result.AihjT });
            Assert.Equal("600", result.SirocLetLige_Bredde);
            Assert.Equal(4, result.Arm600);
            Assert.Equal(0, result.Arm800);
            Assert.Equal(5, result.Elas);
            Assert.Equal(50, result.MElas);
            // 34 + 2 * (6 + 1) = 48 m of protective mesh: 5 rolls of 10 m
            var oneInnerCorner = House("Let");
            oneInnerCorner.InnvendigeHjorner = 1;
            Assert.Equal(5, new SirocCalculator().CalculateSiroc(oneInnerCorner).Elas);
        }

        [Fact]
        public void SirocCalculator_TungFillsOnlyTheHeavyElements()
        {
            var result = new SirocCalculator().CalculateSiroc(House("Tung"));

            Assert.Equal(new[] { 32, 6, 2 }, new[] { result.AligeT, result.AuhjT, result.AihjT });
            Assert.Equal(new[] { 0, 0, 0 }, new[] { result.AligeL, result.AuhjL, result.AihjL });
            // The heavy outer-corner length is 9.6 m for 6 corners, 1.6 m each, compared with 1.2
            // m each for the light type in the DK page test.
            Assert.Equal(9.6, result.MuhjT, 6);
            Assert.Equal("800", result.SirocTungLige_Bredde);
            Assert.Equal(0, result.Arm600);
            Assert.Equal(4, result.Arm800);
            Assert.Equal(4, result.Sokkellas);
            // 32 + 2 * (6 + 2) = 48 m of protective mesh: 5 rolls of 10 m
            Assert.Equal(5, result.Elas);
        }

        [Fact]
        public void JackoporCalculator_TakesTheEdgeOffTheAreaByType()
        {
            var let = new JackoporCalculator().CalculateJackopor(House("Let"));
            var tung = new JackoporCalculator().CalculateJackopor(House("Tung"));

            // The light type needs 70 packs and the heavy type 63; 63 × 2.88 = 181.44 m².
            Assert.Equal(70, let.PkSuperEPS80);
            Assert.Equal(63, tung.PkSuperEPS80);
            Assert.Equal(181.44, tung.MSuperEPS80, 6);
            Assert.Equal(1, tung.PkjP80);
            Assert.Equal(4.32, tung.Mjp80, 6);
        }
    }

    public class SirocSERulesTests
    {
        private static SirocSECalcInput House(int height)
        {
            // A house with a perimeter of 40 m, 4 outer corners, no inner corners, 100 m² and rock
            // soil; only the element height varies.
            return new SirocSECalcInput { LH = height, Om = 40, YH = 4, IH = 0, a = 100, JO = "Berg" };
        }

        [Fact]
        public void SirocCalculator_UsesUPlatesOnlyAbove400()
        {
            var high = SirocSECalculators.CalculateSiroc(House(500));
            var low = SirocSECalculators.CalculateSiroc(House(400));

            // ceil((40 - 4,8) * 1,05 / 1,2) = 31 straight elements
            Assert.Equal(31, high.RAK);
            // The 35 U plates equal the 31 straight elements plus the 4 outer corners, and the
            // page test's 41 equals 35 + 6 likewise. Above 400 mm four insulation layers are used,
            // at 400 mm three. Packs hold 25 plates (75 in 3) and 250 nails (500 in 2).
            Assert.Equal(35, high.Skarvplaat_U_TotAnt);
            Assert.Equal(0, low.Skarvplaat_U_TotAnt);
            Assert.Equal(4, high.IsoLag);
            Assert.Equal(3, low.IsoLag);
            Assert.Equal(3, high.Skarvplaat_TotAnt);
            Assert.Equal(75, high.Skarvplaat_Antall);
            Assert.Equal(2, low.Plastspik_TotAnt);
            Assert.Equal(500, low.Plastspik_Antall);
        }

        [Theory]
        [InlineData(50, 5.76, 6)]
        [InlineData(60, 4.32, 7)]
        [InlineData(70, 3.6, 9)]
        [InlineData(80, 3.6, 9)]
        [InlineData(100, 2.88, 11)]
        public void CalculateJackofoam_PackSizeFollowsTheThickness(double thickness, double m2PerPack, int packs)
        {
            // Packs are the area rounded up by pack size: 29 / 5.76 = 5.03 gives 6, 29 / 3.6 =
            // 8.06 gives 9 and 29 / 2.88 = 10.07 gives 11. Thicknesses 70 and 80 share one pack
            // size.
            var inputs = new JackofoamSECalcInputs { JF200t = thickness, JF200b = 0.5, JF200Br = 1.0 };

            var result = SirocSECalculators.CalculateJackofoam(inputs, House(400));

            // 40*0,5 + 4*0,5^2 + 4*(1,0-0,5)*1,0*4 = 29 m2
            Assert.Equal(29, result.JF200A, 6);
            Assert.Equal(m2PerPack, result.Jackofoam_m2pkt);
            Assert.Equal(packs, result.Jackofoam_Antall);
            Assert.Equal(packs * m2PerPack, result.Jackofoam_TotArea, 6);
        }

        [Theory]
        [InlineData("Lera_Silt", 0.160839)]
        [InlineData("Sand_Moran", 0.170612)]
        [InlineData("Sprengsten", 0.174386)]
        [InlineData("Berg", 0.178472)]
        [InlineData("Okjent", 0.195873)]
        public void CalculateUVerdi_TakesTheSoilsConductivity(string soil, double expected)
        {
            var input = House(400);
            input.JO = soil;
            // The layer count is set by hand because CalculateSiroc, which yields it in the other
            // test, is not run here; the expected values rise from 0.160839 for clay and silt to
            // 0.195873 for unknown soil.
            input.IsoLag = 3;

            double uverdi = SirocSECalculators.CalculateUVerdi(input, SirocSECalculators.CalculateJackopor(input));

            Assert.Equal(expected, uverdi, 6);
        }

        [Fact]
        public void CalculateArmering_RoundsUpRebarNetsAndDistances()
        {
            // The same 400 mm house gives 176 m of edge-beam rebar and 11 mesh sheets.
            var output = SirocSECalculators.CalculateArmering(House(400));

            Assert.Equal(176, output.ARME);
            Assert.Equal(11, output.NAT);
            // (80 + 84*3) / 100 = 3,32: rounded up to 400
            Assert.Equal(400, output.ADIST);
        }
    }
}
