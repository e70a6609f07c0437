/*
 * End-to-end tests of the DK foundation-element page. Each test drives the running site through a
 * Browser, posts the calculation form and reads cells from rows of the returned result table. The
 * class joins the Site collection, so it shares one started site with the other page tests. The
 * e-mail test depends on the session left by an earlier calculation in the same Browser.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ThermoCalc2012.Tests
{
    [Collection("Site")]
    public class SirocDKPageTests
    {
        private readonly SiteFixture site;

        public SirocDKPageTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The GET loads the form so that the Browser holds its hidden fields for the POST. Decimal
        /// inputs use a comma, and the Button1 value makes the post count as the calculate click.
        /// </summary>
        private string Calculate(Browser browser, string type, string email)
        {
            string url = site.BaseUrl + "SokkelelementCalc.aspx";
            browser.Get(url);
            return browser.Post(url, new Dictionary<string, string>
            {
                { "ddl_type_Siroc", type }, { "txtOmkrets", "45,6" }, { "txtUtvHjorner", "6" }, { "txtInnvHjorner", "2" },
                { "txtAreal", "120" }, { "txtNavn", "Jens Hansen" }, { "txtEpost", email }, { "txtAdresse", "Byvej 1" },
                { "txtAdresseTomt", "Byvej 2" }, { "Button1", "Beregn" }
            });
        }

        [Fact]
        public void CalculationLet_ShowsElementsAccessoriesAndInsulation()
        {
            string result = Calculate(new Browser(), "Let", "jens@example.dk");

            Assert.Equal("Jens Hansen", Browser.Row(result, "Navn/Firma:")[1]);
            Assert.Equal("Byvej 2", Browser.Row(result, "Adresse byggeplads:")[1]);
            // ceil((45,6 - 6*1,2) * 1,05 / 1,2) = 34 straight elements
            Assert.Equal(new[] { "34", "40,8", "meter" }, Browser.Row(result, "Sokkelelement LET, Lige").Skip(5).Take(3));
            Assert.Equal(new[] { "6", "7,2" }, Browser.Row(result, "Sokkelelement LET, udv. hjørne").Skip(5).Take(2));
            Assert.Equal(new[] { "4", "100" }, Browser.Row(result, "Armering, RF6/600").Skip(5).Take(2));
            Assert.Equal(new[] { "5", "150" }, Browser.Row(result, "Sokkellås i plast").Skip(5).Take(2));
            Assert.Equal(new[] { "1", "400" }, Browser.Row(result, "Plastik pløkker").Skip(5).Take(2));
            // ceil((120 - 0,425*45,6) * 2 / 2,88) = 70 packs
            Assert.Equal(new[] { "70", "201,6" }, Browser.Row(result, "Pelmetro Super EPS 80").Skip(5).Take(2));
            Assert.Equal(new[] { "1", "4,32" }, Browser.Row(result, "Jackopor 80").Skip(5).Take(2));
            // A light-element result must not mention the heavy type anywhere in the page.
            Assert.DoesNotContain("TUNG", result);
        }

        [Fact]
        public void CalculationTung_ShowsTheHeavyElements()
        {
            string result = Calculate(new Browser(), "Tung", "jens@example.dk");

            Assert.Equal(new[] { "32", "38,4" }, Browser.Row(result, "Sokkelelement TUNG, lige").Skip(5).Take(2));
            Assert.Equal(new[] { "6", "9,6" }, Browser.Row(result, "Sokkelelement TUNG, udv. hjørne").Skip(5).Take(2));
            Assert.Equal(new[] { "4", "100" }, Browser.Row(result, "Armering, RF6/800").Skip(5).Take(2));
            Assert.Equal(new[] { "4", "120" }, Browser.Row(result, "Sokkellås i plast").Skip(5).Take(2));
            Assert.Equal(new[] { "63", "181,44" }, Browser.Row(result, "Pelmetro Super EPS 80").Skip(5).Take(2));
            // Conversely a heavy result must not contain the 600 reinforcement.
            Assert.DoesNotContain("RF6/600", result);
        }

        [Fact]
        public void SendEmail_DeliversTheResultAndSaysSo()
        {
            var browser = new Browser();
            Calculate(browser, "Let", "dk@example.dk");

            // Only the address and the SendMail button are posted; the result comes from the
            // session the earlier calculation left behind the Browser's cookie.
            string page = browser.Post(site.BaseUrl + "SokkelelementCalc.aspx", new Dictionary<string, string> { { "email", "dk@example.dk" }, { "SendMail", "Send e-mail" } });

            Assert.Contains("<span style=\"color:green\" > Email sendt til dk@example.dk </span>", page);
            string mail = site.MailTo("dk@example.dk");
            Assert.Contains("Sokkelelement LET, Lige", mail);
            // The mailed body is the result without the interactive controls, so it has no
            // SendMail button.
            Assert.DoesNotContain("name=\"SendMail\"", mail);

            page = browser.Post(site.BaseUrl + "SokkelelementCalc.aspx", new Dictionary<string, string> { { "email", "jens&co@example.dk" }, { "SendMail", "Send e-mail" } });
            // The address is echoed HTML-encoded, so an ampersand appears as &amp; in the status
            // line.
            Assert.Contains("<span style=\"color:green\" > Email sendt til jens&amp;co@example.dk </span>", page);
        }
    }
}
