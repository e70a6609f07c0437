/*
 * End-to-end tests of the SE calculator page through the running site. A Browser first loads the
 * form and picks a county, which posts back and fills the municipality list. The tests then post
 * the full calculation and read result cells by row name and column index. The expected figures
 * are worked out in comments next to the assertions. The class shares the one site of the Site
 * collection with the DK page tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ThermoCalc2012.Tests
{
    [Collection("Site")]
    public class SirocSEPageTests
    {
        private readonly SiteFixture site;

        public SirocSEPageTests(SiteFixture site)
        {
            this.site = site;
        }

        private string Url
        {
            get { return site.BaseUrl + "SirocSECalc.aspx"; }
        }

        /// <summary>
        /// Returns the decoded texts of the options inside the named select, in page order;
        /// Singleline lets the match run across line breaks inside the list.
        /// </summary>
        private static string[] Options(string page, string list)
        {
            string select = Regex.Match(page, "<select name=\"" + list + "\".*?</select>", RegexOptions.Singleline).Value;
            return Regex.Matches(select, "<option[^>]*>([^<]*)</option>").Cast<Match>()
                .Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
        }

        /// <summary>
        /// Imitates the auto-postback of the county list by naming it in __EVENTTARGET. Height and
        /// soil are sent as "-1", meaning no choice. The returned Browser keeps the page with the
        /// filled municipality list, whose hidden fields the next Post reuses.
        /// </summary>
        private Browser ChooseCounty(string county)
        {
            var browser = new Browser();
            browser.Get(Url);
            browser.Post(Url, new Dictionary<string, string> { { "__EVENTTARGET", "ddl_Len" }, { "ddl_Len", county }, { "ddl_LH", "-1" }, { "ddl_Jordart", "-1" } });
            return browser;
        }

        /// <summary>
        /// "-1" as a municipality or soil means nothing chosen, which the error test relies on.
        /// </summary>
        private string Calculate(Browser browser, string municipality, string height, string soil, string email)
        {
            return browser.Post(Url, new Dictionary<string, string>
            {
                { "ddl_Len", "Norrbottens län" }, { "ddl_kommun", municipality }, { "ddl_LH", height }, { "ddl_Jordart", soil },
                { "txtOmkrets", "46,8" }, { "txtUtvHjorner", "6" }, { "txtInnvHjorner", "2" }, { "txtAreal", "130" },
                { "txtNavn", "Sven Svensson" }, { "txtEpost", email }, { "txtAdresseTomt", "Storgatan 1" }, { "btnBeregn", "Beräkna" }
            });
        }

        [Fact]
        public void ChoosingACounty_FillsItsMunicipalities()
        {
            var browser = new Browser();
            string form = browser.Get(Url);
            // Before a county is chosen the municipality list holds only its placeholder.
            Assert.Equal(new[] { "Välj län", "Skåne län", "Stockholms län", "Västra Götalands län", "Jämtlands län", "Norrbottens län" }, Options(form, "ddl_Len"));
            Assert.Equal(new[] { "Velg kommun" }, Options(form, "ddl_kommun"));

            string page = ChooseCounty("Norrbottens län").Page;

            Assert.Equal(new[] { "Velg kommun", "Luleå", "Kiruna" }, Options(page, "ddl_kommun"));
        }

        [Fact]
        public void CalculationAbove400_ShowsTheSirocSECalculatorsResults()
        {
            string result = Calculate(ChooseCounty("Norrbottens län"), "Luleå", "500", "Lera_Silt", "sven@example.se");

            Assert.Equal("Sven Svensson", Browser.Row(result, "Namn/Företag:")[1]);
            // The municipality sits at cell 4, because a customer row runs label, value, spacer,
            // label, value, spacer, label, value.
            Assert.Equal("Luleå", Browser.Row(result, "Kommun:")[4]);
            // ceil((46,8 - 6*1,2) * 1,05 / 1,2) = 35 straight elements
            Assert.Equal(new[] { "500", "35", "42" }, Cells(result, "Siroc L-element, rak", 1, 5, 6));
            Assert.Equal(new[] { "500", "6", "7,2" }, Cells(result, "Siroc L-element, ytterhörn", 1, 5, 6));
            Assert.Equal("41", Browser.Row(result, "Skarvplåt U")[6]);
            // Row matches the whole first-cell text, so "Skarvplåt" finds the joint-plate row and
            // not the "Skarvplåt U" row.
            Assert.Equal(new[] { "4", "100" }, Cells(result, "Skarvplåt", 5, 6));
            Assert.Equal(new[] { "3", "750" }, Cells(result, "Plastspik", 5, 6));
            // 4 layers: ceil((130 - 46,8*0,4) * 4 / 17,28) = 26 packs
            Assert.Equal(new[] { "4", "400", "26", "449,28" }, Cells(result, "Jackopor 100", 2, 3, 5, 6));
            Assert.Equal(new[] { "1", "4,32" }, Cells(result, "Jackopor 200", 5, 6));
            // Luleå: b 1,0 m, Br 1,8 m, 100 mm: 46,8*1 + 4*1 + 6*0,8*1,8*4 = 85,36 m2 in packs of 2,88
            Assert.Equal(new[] { "100", "1 / 1,8", "30", "86,4" }, Cells(result, "Jackofoam", 3, 4, 5, 6));
            Assert.Equal("206", Browser.Row(result, "Armeringsjärn i kantbalk")[6]);
            Assert.Equal("14", Browser.Row(result, "Armeringsnät i platta")[6]);
            Assert.Equal("500", Browser.Row(result, "Distanser för armering")[6]);
            // The U-value is cell 1, because the label cell spans six columns but counts as one
            // td.
            Assert.Equal("0,137", Browser.Row(result, "Beräknat U-värde för grundkonstruktionen")[1]);
        }

        [Fact]
        public void CalculationAt400_HasNoUPlatesAndThreeLayers()
        {
            string result = Calculate(ChooseCounty("Norrbottens län"), "Kiruna", "400", "Berg", "sven@example.se");

            Assert.Equal(new[] { "400", "35" }, Cells(result, "Siroc L-element, rak", 1, 5));
            Assert.DoesNotContain("Skarvplåt U", result);
            Assert.Equal(new[] { "2", "500" }, Cells(result, "Plastspik", 5, 6));
            Assert.Equal(new[] { "3", "300", "20", "345,6" }, Cells(result, "Jackopor 100", 2, 3, 5, 6));
            // Kiruna: b 1,2 m, Br 2,0 m: 46,8*1,2 + 4*1,44 + 6*0,8*2*4 = 100,32 m2
            Assert.Equal(new[] { "1,2 / 2", "35" }, Cells(result, "Jackofoam", 4, 5));
            Assert.Equal("0,170", Browser.Row(result, "Beräknat U-värde för grundkonstruktionen")[1]);
        }

        [Fact]
        public void CalculationWithoutMunicipalityOrSoil_ShowsTheErrorLabelAndNoResult()
        {
            string noMunicipality = Calculate(ChooseCounty("Norrbottens län"), "-1", "400", "Berg", "sven@example.se");
            // Each missing choice shows only its own red label, and no result table is written.
            Assert.Contains("<span id=\"lblKommun\" style=\"color:Red;\">Välj kommun</span>", noMunicipality);
            Assert.DoesNotContain("lblJordArt", noMunicipality);
            Assert.DoesNotContain("Siroc L-element, rak", noMunicipality);

            string noSoil = Calculate(ChooseCounty("Norrbottens län"), "Luleå", "400", "-1", "sven@example.se");
            Assert.Contains("<span id=\"lblJordArt\" style=\"color:Red;\">Välj jordart</span>", noSoil);
            Assert.DoesNotContain("lblKommun", noSoil);
            Assert.DoesNotContain("Siroc L-element, rak", noSoil);
        }

        [Fact]
        public void SendEmail_DeliversTheResultAndSaysSo()
        {
            var browser = ChooseCounty("Norrbottens län");
            Calculate(browser, "Luleå", "500", "Sand_Moran", "se@example.se");

            // The address and the button are enough, since the result stays in the session from
            // the calculation before.
            string page = browser.Post(Url, new Dictionary<string, string> { { "email", "se@example.se" }, { "SendMail", "Skicka e-post" } });

            Assert.Contains("<span style=\"color:green\" > Email sendt til se@example.se </span>", page);
            string mail = site.MailTo("se@example.se");
            Assert.Contains("Siroc L-element, rak", mail);
            Assert.DoesNotContain("name=\"SendMail\"", mail);
        }

        /// <summary>
        /// Returns the texts at the given positions of the named row, in the order asked for.
        /// </summary>
        private static string[] Cells(string html, string name, params int[] cells)
        {
            var row = Browser.Row(html, name);
            return cells.Select(i => row[i]).ToArray();
        }
    }
}
