/*
 * Runs xUnit tests against the live calculator pages through a shared site fixture that supplies
 * the base URL and captured mail. Each test drives a Browser by fetching the form, then posting a
 * fixed house description, and reads cells out of the result table with Browser.Row. The tests
 * check the quantities, the Swedish variant, price display behind a password query, and the e-mail
 * sent from an earlier result.
 */
using System.Collections.Generic;
using Xunit;

namespace ThermoCalc2012.Tests
{
    /// <summary>
    /// The "Site" collection gives every test class in it one shared SiteFixture instance, and
    /// xUnit does not run those classes in parallel.
    /// </summary>
    [Collection("Site")]
    public class ThermoCalcPageTests
    {
        private readonly SiteFixture site;

        public ThermoCalcPageTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Field values use comma decimals, and the expected totals below are derived from these
        /// inputs.
        /// </summary>
        private static Dictionary<string, string> House(string email)
        {
            return new Dictionary<string, string>
            {
                { "txt_Imv", "40" }, { "txt_ant_hj", "4" }, { "txt_ant_innhj", "2" }, { "txt_ant_fev", "1" },
                { "txt_hpg", "2,4" }, { "txt_halvblokk", "10" }, { "txt_ant_hj12bl", "2" }, { "txt_Ubl", "12" },
                { "txt_ant_hjUbl", "2" }, { "txt_mPuss", "90" }, { "txt_mEl", "20" }, { "txt_Sal", "40" }, { "txt_Gareal", "100" },
                // two windows (7,29 m2), and a third row with a 0 that must count for nothing
                { "txt_smyg_br1", "1,2" }, { "txt_smyg_hoy1", "1.5" }, { "txt_smyg_ant1", "3" },
                { "txt_smyg_br2", "0,9" }, { "txt_smyg_hoy2", "2,1" }, { "txt_smyg_ant2", "1" },
                { "txt_smyg_br3", "1" }, { "txt_smyg_hoy3", "0" }, { "txt_smyg_ant3", "2" },
                { "txtNavn", "Ola Nordmann" }, { "txtEpost", email }, { "btnBeregn", "Start beregning" }
            };
        }

        /// <summary>
        /// Fetches the form before posting with the same browser, so the post follows a loaded page
        /// and any state the browser keeps from it.
        /// </summary>
        private string Calculate(Browser browser, string query, Dictionary<string, string> house)
        {
            string url = site.BaseUrl + "Default.aspx" + query;
            browser.Get(url);
            return browser.Post(url, house);
        }

        [Fact]
        public void Iframetester_OpensWithItsIframe()
        {
            string page = new Browser().Get(site.BaseUrl + "Iframetester.aspx");
            Assert.Contains("id=\"form1\"", page);
            Assert.Contains("<iframe src=\"Default.aspx\"", page);
        }

        [Fact]
        public void Calculation_ListsTheQuantitiesOfThermoCalculator()
        {
            string result = Calculate(new Browser(), "", House("ola@example.no"));

            Assert.Contains("Ola Nordmann", result);
            // The window area is 1,2*1,5*3 + 0,9*2,1 = 5,4 + 1,89 = 7,29, and the third row adds
            // 1*0*2 = 0.
            Assert.Contains(">7,29</td>", result);
            // packs: ceil(40*2,4*1,02 - 7,29 - 14,4; 1,44) = 76,32, less the free-standing wall's 2,88
            Assert.Equal("73,44", Browser.Row(result, "Thermomur 350 standardblokk, åpen")[3]);
            Assert.Equal("2,88", Browser.Row(result, "Thermomur 350 standardblokk, hjørne/ende")[3]);
            Assert.Equal("8,64", Browser.Row(result, "Thermomur 350 hjørneblokk, venstre")[3]);
            Assert.Equal("2,88", Browser.Row(result, "Thermomur 350 U-blokk, åpen")[3]);
            // (1,2+1,5)*2*3 + (0,9+2,1)*2 = 22,2 m: 18,5 lists, in tens; the zeroed row would make it 30
            Assert.Equal("20,00", Browser.Row(result, "Smyglist 1,2 m")[3]);
            Assert.Equal("35,00", Browser.Row(result, "Såleblokk 1,2 m")[3]);
            Assert.Equal("70,00", Browser.Row(result, "Plastkile til såleblokk")[3]);
            Assert.Equal("45,00", Browser.Row(result, "Thermomur fiberpuss 25 kg")[3]);
            Assert.Equal("2,00", Browser.Row(result, "Armeringsvev 50 m²")[3]);
            Assert.Equal("80,00", Browser.Row(result, "Forskalingsbøyler")[3]);
            Assert.Equal("203,04", Browser.Row(result, "Jackopor 80 gulvisolasjon 100 mm")[3]);
            Assert.Equal("135,00", Browser.Row(result, "Plastfolie 0,2 mm")[3]);
            Assert.Equal("604,00", Browser.Row(result, "Antatt armeringsforbruk (meter):")[3]);
            Assert.Equal("18,00", Browser.Row(result, "Antatt betongforbruk (m³):")[3]);
            Assert.DoesNotContain("Rabatt %", result);
        }

        [Fact]
        public void SwedishVariant_HidesSaalAndNobbAndTheNorwegianOnlyArticles()
        {
            var browser = new Browser();
            string form = browser.Get(site.BaseUrl + "Default.aspx?culture=sv-SE");
            Assert.DoesNotContain("txt_Sal", form);
            Assert.DoesNotContain("txt_Gareal", form);

            var house = House("sven@example.se");
            house.Remove("txt_Sal");
            house.Remove("txt_Gareal");
            // txt_Sal and txt_Gareal are dropped because the Swedish form does not render those
            // fields.
            string result = Calculate(browser, "?culture=sv-SE", house);

            // The Swedish table puts the quantity at index 2 instead of 3. The value stays 73,44
            // because the removed fields do not feed this row.
            Assert.Equal("73,44", Browser.Row(result, "Thermomur 350 standardblokk, åpen")[2]);
            Assert.DoesNotContain("NOBB", result);
            Assert.DoesNotContain("41000001", result);
            // Each of these labels must be absent anywhere in the Swedish result.
            foreach (var article in new[] { "Festekile", "Forskalingsbøyler", "Trekiler", "Byggeskum", "Frakt", "armeringsforbruk", "Jackopor" })
                Assert.DoesNotContain(article, result);
        }

        [Fact]
        public void Password_ShowsPricesDiscountsAndLineTotals()
        {
            string result = Calculate(new Browser(), "?Password=visPriser2012", House("ola@example.no"));

            Assert.Contains("Rabatt %", result);
            Assert.Contains("class=\"col_sub_text_col3 totalpris\"", result);
            var open = Browser.Row(result, "Thermomur 350 standardblokk, åpen");
            // With prices shown, index 5 is the unit price and index 6 is the line total: 73,44 *
            // 520 = 38 188,80.
            Assert.Equal("520,00 kr", open[5]);
            // The formatted total groups thousands with a non-breaking space, which is swapped for
            // a plain space before comparing.
            Assert.Equal("38 188,80 kr", open[6].Replace('\u00A0', ' '));
            // The data attributes carry raw numbers without the currency format, such as 38188,8
            // rather than 38 188,80 kr.
            Assert.Contains("data-unitprice=\"520\" data-antall=\"73,44\"", result);
            Assert.Contains("data-totalprice=\"38188,8\"", result);
            // the corner block has a price of its own
            Assert.Equal("560,00 kr", Browser.Row(result, "Thermomur 350 standardblokk, hjørne/ende")[5]);
            // freight takes no discount
            Assert.Equal("", Browser.Row(result, "Frakt (lastevolum)")[2]);

            // An unrecognised password must hide the discount column, the discount inputs and
            // every price cell.
            string wrong = Calculate(new Browser(), "?Password=feil", House("ola@example.no"));
            Assert.DoesNotContain("Rabatt %", wrong);
            Assert.DoesNotContain("class=\"discount\"", wrong);
            Assert.DoesNotContain(" kr</td>", wrong);
        }

        [Fact]
        public void SendEmail_DeliversTheResultAndSaysSo()
        {
            var browser = new Browser();
            Calculate(browser, "", House("thermo@example.no"));

            string page = browser.Post(site.BaseUrl + "Default.aspx", new Dictionary<string, string> { { "email", "kari@example.no" }, { "SendMail", "Send e-post" } });

            Assert.Contains("<span style=\"color:green\" > Email sendt til kari@example.no </span>", page);
            string mail = site.MailTo("kari@example.no");
            Assert.Contains("Mengdeberegning Pelmetro Thermomur 350", mail);
            Assert.Contains("thermo@example.no", mail);
            // The mailed copy must not include the send-mail button.
            Assert.DoesNotContain("name=\"SendMail\"", mail);

            // An address containing & is echoed HTML-encoded as &amp; in the confirmation.
            page = browser.Post(site.BaseUrl + "Default.aspx", new Dictionary<string, string> { { "email", "ola&kari@example.no" }, { "SendMail", "Send e-post" } });
            Assert.Contains("<span style=\"color:green\" > Email sendt til ola&amp;kari@example.no </span>", page);
        }
    }
}
