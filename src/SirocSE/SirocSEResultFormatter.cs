/*
 * Builds the complete HTML result page for the L-element and insulation quantity calculation as
 * one string, from the customer, input and calculated parts of the parameters object. The public
 * method writes the page head, the customer block and four product tables in a fixed order. The
 * private static helpers each return the markup for a rule line, a customer row, a table start, a
 * product row or a table end, and the public method concatenates them. A table start must be
 * paired with an end, because only the end closes the div and table the start opens. With isEmail
 * false the page also gets print and send-mail controls; the mail tests expect them to be absent
 * from the sent body.
 */
namespace ThermoCalc2012.SirocSE
{
    using System;
    using System.Web;

    public class SirocSEResultFormatter
    {
        #region Properties

        /// <summary>
        /// Product names printed in the first cell of their rows; the page tests find rows by
        /// matching this exact text, so editing a name changes what those lookups must use.
        /// </summary>
        private string SirocL_Ytterhorn_Navn = "Siroc L-element, ytterhörn";

        private string SirocL_RAK_Navn = "Siroc L-element, rak";

        private string Skarvplaat_U_Navn = "Skarvplåt U";

        private string Skarvplaat_Navn = "Skarvplåt";

        private string Plastspik_Navn = "Plastspik";

        private string Jackopor100_Navn = "Jackopor 100";

        private string Jackopor200_Navn = "Jackopor 200";

        private string Jackofoam_Navn = "Jackofoam";

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the whole HTML document and must run inside an ASP.NET request, because the logo
        /// address is read from HttpContext.Current, which is null outside one. emailStatusHTML is
        /// inserted unencoded, and only when isEmail is false and the string is non-empty.
        /// </summary>
        public string SkrivUtSvarSkjema(SirocSEParams parameters, bool isEmail, string emailStatusHTML)
        {
            var customer = parameters.Customer;
            var input = parameters.Input;
            var siroc = parameters.Siroc;
            var jackopor = parameters.Jackopor;
            var jackofoam = parameters.Jackofoam;
            var armering = parameters.Armering;
            // Every fragment is appended to this one string in order, and tags opened near the top
            // are closed only at the end of the method, so the sections must keep this sequence.
            string PrintString = "";

            PrintString += "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">";
            PrintString += "<HTML>";
            PrintString += "\t<HEAD>";
            PrintString += "\t\t<title>byggeshop.example: Mängdberäkning</title>";
            // The noPrint class shows the controls on screen and hides them in the print media
            // style, so a printed page holds only the result.
            PrintString += "      <style media=\"screen\">";
            PrintString += "         .noPrint{ display: block; }";
            PrintString += "      </style> ";
            PrintString += "      <style media=\"print\">";
            PrintString += "         .noPrint{ display: none; }";
            PrintString += "      </style>";
            PrintString += "      <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />";
            PrintString += "\t</HEAD>";
            PrintString += "\t<body>";
            PrintString += "\t\t<form id=\"Form1\" method=\"post\">";
            PrintString += "\t\t\t<div style=\"POSITION:relative\">";

            ////Logo

            string tImgUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~/image/SirocDK/Logo_SE-DK_iso_2.gif");
            // GetLeftPart(UriPartial.Authority) gives the scheme, host and port of the current
            // request, so the logo link is absolute and still resolves when the markup is read
            // away from the site, as in a sent mail.
            PrintString += "\t\t        <img width=\"175\" style=\"FLOAT:right; MARGIN-RIGHT:30px; POSITION:relative\" src=\"" + tImgUrl + "\">";

            // Interactive controls appear only in the browser view: a print button, and a form
            // part that posts SendMail with the address box prefilled from the customer's e-mail.
            // The address is attribute-encoded so that quotes or ampersands cannot end the value
            // early.
            if (!isEmail)
            {
                PrintString += "              <INPUT TYPE=\"button\" class=\"noPrint\" style=\"position:relative;Left:15px;Top:10px;\" VALUE=\"  &nbsp;&nbsp;Skriv ut&nbsp;&nbsp;\" NAME=\"SkrivUt\" onClick=\"javascript:window.print();\">";
                PrintString += "             <div class=\"noPrint\" style=\"position:relative;Left:15px;Top:10px;\" > <INPUT TYPE=\"submit\" VALUE=\"Skicka e-post\" NAME=\"SendMail\" \\> <INPUT TYPE=\"text\" value=\"" + HttpUtility.HtmlAttributeEncode(customer.Email) + "\" name=\"email\" \\> ";
                if (!string.IsNullOrEmpty(emailStatusHTML))
                {
                    PrintString += emailStatusHTML;
                }

                PrintString += "     </div>";
            }

            PrintString += "\t\t        <br clear=\"all\">";

            //Main caption
            PrintString += "\t\t\t\t<H3 style=\"LEFT: 10px; POSITION: relative; TOP: 5px\">Mängdberäkning platta på mark med Pelmetro Siroc L-element och Jackopor isolering</H3>";
            PrintString += "\t\t\t\t<!-- Kundinformation -->";
            PrintString += "\t\t        <div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 10px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            // The month array is indexed by Month - 1 because DateTime.Month runs from 1 to 12, so
            // January maps to index 0 and December to 11; the date comes from the server clock
            // when the page is built.
            string[] months = { "januari", "februari", "mars", "april", "maj", "juni", "juli", "augusti", "september", "oktober", "november", "december" };
            DateTime now = DateTime.Now;
            string strDato = now.Day + " " + months[now.Month - 1] + " " + now.Year;
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:20px\"><span style=\"FONT-SIZE:10px;FLOAT:right\">Datum:  " + strDato + "</span></td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"6\" class=\"Header2\">Kundinformation</td>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"2\" class=\"Header2\">Projektdata</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += SkrivLinje();
            // Each customer row holds three label and value pairs; SkrivKundRad HTML-encodes the
            // first two values, while the third is written raw so that unit text such as
            // m<sup>2</sup> renders.
            PrintString += SkrivKundRad("Namn/Företag:", customer.Name, "E-post:", customer.Email, "Omkrets:", input.Om + " meter");
            PrintString += SkrivKundRad("Adress:", customer.Address, "Telefon:", customer.MobilePhone, "Ytterhörn:", input.YH + " st.");
            PrintString += SkrivKundRad("Postnr/ort:", customer.PostAddress, "Telefax:", customer.Telefax, "Innerhörn:", input.IH + " st.");
            PrintString += SkrivKundRad("Byggadress:", input.AdrBygg, "Län:", input.LA, "Area, brutto:", input.a + " m<sup>2</sup>");
            // Empty strings leave the left pairs blank but still emit their cells, which keeps
            // every customer row at eight columns.
            PrintString += SkrivKundRad("", "", "Kommun:", input.KO, "Höjd Siroc L:", input.LH + " mm");
            // The soil type goes into the raw third column, so the caller encodes it here.
            PrintString += SkrivKundRad("", "", "", "", "Jordart:", HttpUtility.HtmlEncode(input.JO));
            PrintString += SkrivLinje();
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";

            // Siroc L-element
            PrintString += SkrivTabellStart("Siroc L-element", "Höjd (mm)", "", "", "", "Antal (st)", "Mängd", "Enhet");
            PrintString += SkrivRad(SirocL_Ytterhorn_Navn, siroc.SirocL_Ytterhorn_Hojd, "", "", "", siroc.SirocL_Ytterhorn_Antal, siroc.SirocL_Ytterhorn_TotalLengd, "meter");
            PrintString += SkrivRad(SirocL_RAK_Navn, siroc.SirocL_RAK_Hojd, "", "", "", siroc.SirocL_RAK_Antal, siroc.SirocL_RAK_TotalLengd, "meter");
            PrintString += SkrivTabellSlut();

            // Tillbehör
            PrintString += SkrivTabellStart("Tillbehör", "", "", "", "", "Paket (st)", "Mängd", "Enhet");
            // The rows for U plates, plastic nails and the second insulation grade appear only
            // when their count is above zero; the calculator tests give a U-plate total of 0 at a
            // 400 mm height, so no U-plate row is written then.
            if (siroc.Skarvplaat_U_TotAnt > 0)
            {
                PrintString += SkrivRad(Skarvplaat_U_Navn, "", "", "", "", "", siroc.Skarvplaat_U_TotAnt, "st.");
            }
            // The joint-plate row puts its pack count in the Paket column and its piece count in
            // Mängd, for example 3 packs and 75 plates.
            PrintString += SkrivRad(Skarvplaat_Navn, "", "", "", "", siroc.Skarvplaat_TotAnt, siroc.Skarvplaat_Antall, "st.");
            if (siroc.Plastspik_TotAnt > 0)
            {
                PrintString += SkrivRad(Plastspik_Navn, "", "", "", "", siroc.Plastspik_TotAnt, siroc.Plastspik_Antall, "st.");
            }
            PrintString += SkrivTabellSlut();

            // Isolering
            PrintString += SkrivTabellStart("Isolering", "", "Skikt", "Tjocklek (mm)", "Bredd b/Br (m)", "Paket (st)", "Mängd", "Enhet");
            PrintString += SkrivRad(Jackopor100_Navn, "", jackopor.Jackopor100_Skikt, jackopor.Jackopor100_TotTjocklek, "", jackopor.Jackopor100_Antal, jackopor.Jackopor100_TotArea, "m<sup>2</sup>");
            if (jackopor.Jackopor200_Antal > 0)
            {
                PrintString += SkrivRad(Jackopor200_Navn, "", "", "", "", jackopor.Jackopor200_Antal, jackopor.Jackopor200_TotArea, "m<sup>2</sup>");
            }
            // The two widths are joined as "b / Br" into one cell; doubles become text in the
            // current culture, so widths of 1.0 and 1.8 print as "1 / 1,8" on a comma-decimal
            // site.
            PrintString += SkrivRad(Jackofoam_Navn, "", "", jackofoam.Jackofoam_Tjocklek, jackofoam.Jackofoam_bredd_b + " / " + jackofoam.Jackofoam_bredd_Br, jackofoam.Jackofoam_Antall, jackofoam.Jackofoam_TotArea, "m<sup>2</sup>");
            PrintString += SkrivTabellSlut();

            // Armering och U-värde
            PrintString += SkrivTabellStart("Armering", "", "", "", "", "", "Mängd", "Enhet");
            PrintString += SkrivRad("Armeringsjärn i kantbalk", "", "", "", "", "", armering.ARME, "meter");
            PrintString += SkrivRad("Armeringsnät i platta", "", "", "", "", "", armering.NAT, "st.");
            PrintString += SkrivRad("Distanser för armering", "", "", "", "", "", armering.ADIST, "st.");
            PrintString += SkrivLinje();
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"6\" class=\"Header2\">Beräknat U-värde för grundkonstruktionen</td>";
            // N3 rounds to three decimals and uses the current culture's separators, so the page
            // tests read values such as 0,137.
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + String.Format("{0:N3}", parameters.Uverdi) + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">W/m<sup>2</sup>K</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += SkrivLinje();
            PrintString += "                      <tr>";
            PrintString += "                          <td colspan=\"7\" align=left>Orderfax: 70 00 00 00</td><td align=right>Ordermail: <a href=\"mailto:order@byggeshop.example\">order@byggeshop.example</a></td>";
            PrintString += "                      </tr>";
            PrintString += "                      <tr><td colspan=\"8\" align=middle class=\"wwwPelmetroSe\"><a href=\"http://www.byggeshop.example\">www.byggeshop.example</a></td></tr>";
            // These close the table and div opened by the last SkrivTabellStart, then the outer
            // positioned div, the form, the body and the document.
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";
            PrintString += "\t\t\t</div>";
            PrintString += "\t\t</form>";
            PrintString += "\t</body>";
            PrintString += "</HTML>";

            return PrintString;
        } //end function SkrivUtSvarSkjema

        /// <summary>
        /// Returns a row spanning all eight columns whose top border draws a horizontal rule, so it
        /// fits every table on the page.
        /// </summary>
        private static string SkrivLinje()
        {
            return "\t\t\t\t\t\t<tr><td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td></tr>";
        }

        /// <summary>
        /// Writes one eight-cell row as a label, a value and an empty spacer cell twice, then a
        /// final label and value. The labels and the third value are inserted as given, and only
        /// the first two values pass through HtmlEncode.
        /// </summary>
        private static string SkrivKundRad(string text1, string verdi1, string text2, string verdi2, string text3, string verdi3)
        {
            string PrintString = "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col1_name\">" + text1 + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col2_name\">" + HttpUtility.HtmlEncode(verdi1) + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col3_name\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col4_name\">" + text2 + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col5_name\">" + HttpUtility.HtmlEncode(verdi2) + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col6_name\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col7_name\">" + text3 + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col8_name\">" + verdi3 + "</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            return PrintString;
        }

        /// <summary>
        /// Opens a positioned div and a table, then writes a rule, one header row from the given
        /// texts and a second rule. The first text gets the Header2 class and all others get
        /// Header3. The caller must finish with SkrivTabellSlut or close the div and table itself.
        /// </summary>
        private static string SkrivTabellStart(params string[] rubriker)
        {
            string PrintString = "\t\t\t\t<div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += SkrivLinje();
            PrintString += "\t\t\t\t\t\t<tr>";
            for (int i = 0; i < rubriker.Length; i++)
            {
                PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"" + (i == 0 ? "Header2" : "Header3") + "\">" + rubriker[i] + "</th>";
            }
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += SkrivLinje();
            return PrintString;
        }

        /// <summary>
        /// Writes one eight-cell product row. The object parameters become text through string
        /// concatenation, so null gives an empty cell and numbers follow the current culture. No
        /// cell is encoded, which lets callers pass markup such as m&lt;sup&gt;2&lt;/sup&gt;
        /// directly.
        /// </summary>
        private static string SkrivRad(string navn, object hojd, object skikt, object tjocklek, object bredd, object antal, object mangd, string enhet)
        {
            string PrintString = "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + navn + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_2\">" + hojd + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + skikt + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + tjocklek + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + bredd + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + antal + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + mangd + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + enhet + "</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            return PrintString;
        }

        /// <summary>
        /// Closes exactly what SkrivTabellStart opened, writing a bottom rule first.
        /// </summary>
        private static string SkrivTabellSlut()
        {
            return SkrivLinje() + "\t\t\t\t\t</table>\t\t\t\t</div>";
        }

        #endregion Methods
    }
}
