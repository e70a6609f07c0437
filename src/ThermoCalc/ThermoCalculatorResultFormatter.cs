/*
 * Renders a calculation result as one complete HTML page returned in a string. The page has a
 * header with a logo and optional print and send-mail controls, a customer and project table, the
 * product and accessory lines, quantity totals and a company footer. SkrivUtSvarSkjema builds the
 * page from top to bottom and calls GetVarelinjeRows twice, first for result.GetVarelinjer() and
 * then for result.GetTilbehor(), so both lists share one table and one column layout.
 * CalcCommon.IsSwedish() is checked at each point where Norwegian-only cells are dropped. The
 * showPrices flag switches price and discount columns in both the header and the row builder, so
 * the two must always change together.
 */
using Resources;
using System;
using System.Collections.Generic;
using ThermoCalc2012.Common;
using ThermoCalc2012.Data;

namespace ThermoCalc2012.ThermoCalc
{
    /// <summary>
    /// Holds no state; every call builds a new string from its arguments, the resource strings and
    /// the current HTTP request.
    /// </summary>
    public static class ThermoCalculatorResultFormatter
    {
        /// <summary>
        /// Returns the whole page and writes nothing to the response itself. It reads
        /// HttpContext.Current to build the logo URL, so a call made outside a web request throws
        /// NullReferenceException. calc supplies the entered quantities, result supplies the
        /// computed lines and totals, and customer supplies the contact fields. With isEmail true,
        /// the print button and the send-mail form are left out, and emailStatusHTML is ignored
        /// because it is only used in the non-email branch.
        /// </summary>
        public static string SkrivUtSvarSkjema(ThermoCalculator calc, ThermoCalculatorResult result, Customer customer, bool showPrices, bool isEmail, string emailStatusHTML = "")
        {
            string strOut = "";
            strOut += "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">";
            strOut += "<HTML>";
            strOut += "   <HEAD>" +
                      "      <title>" + Resources.Resources.Mengdebereginng_Title + "</title>   ";
            // The script and stylesheet paths are relative, so they resolve against whatever URL
            // the page is served from.
            strOut += "      <script src=\"Scripts/jquery-1.4.1.min.js\" type=\"text/javascript\"></script>";
            strOut += "      <script src=\"Scripts/ThermoCalc.js\" type=\"text/javascript\" ></script>";
            strOut += "      <meta name=\"GENERATOR\" content=\"Microsoft Visual Studio .NET 7.1\">";
            strOut += "      <meta name=\"CODE_LANGUAGE\" content=\"Visual Basic .NET 7.1\">";
            strOut += "      <meta name=\"vs_defaultClientScript\" content=\"JavaScript\">";
            strOut += "      <meta name=\"vs_targetSchema\" content=\"http://schemas.microsoft.com/intellisense/ie5\">";
            strOut += "      <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />";
            strOut += "      <link rel=\"stylesheet\" href=\"css/cssNo.css\">";
            strOut += "      <link media=\"print\" href=\"css/cssNOPrint.css\" rel=\"stylesheet\">";
            // These two style blocks decide what shows on screen and on paper. noPrint shows on
            // screen and hides when printing, noPrint2 does the reverse, and yesPrint shows in
            // both.
            strOut += "      <style media=\"screen\">";
            strOut += "         .noPrint{ display: block; }";
            strOut += "         .yesPrint{ display: block !important; }";
            strOut += "         .noPrint2{ display: none; }";
            strOut += "      </style> ";
            strOut += "      <style media=\"print\">";
            strOut += "         .noPrint{ display: none; }";
            strOut += "         .yesPrint{ display: block !important; }";
            strOut += "         .noPrint2{ display: block !important; }";
            strOut += "      </style>";
            strOut += "   </HEAD>" + "   <body MS_POSITIONING=\"GridLayout\">";
            // The form has no action attribute, so a submit posts back to the URL that served the
            // page. The SendMail button and the email field below are the inputs it carries.
            strOut += "      <form id=\"Form1\" method=\"post\" runat=\"server\">";
            strOut += "         <div style=\"POSITION:relative;HEIGHT:800px; font-family: verdana,arial;\">";
            // The logo URL is made absolute from the request's scheme, host and port plus the
            // application-rooted image path. This keeps it pointing at this site when the markup
            // is viewed elsewhere, such as in a sent email. VirtualPathUtility.ToAbsolute resolves
            // the ~ against the application's virtual root: an application at /calc gives
            // /calc/image/ followed by the logo name.
            string strFullPath = System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + System.Web.VirtualPathUtility.ToAbsolute("~/image/" + Resources.Resources.LogoName);
            strOut += "              <img width=\"175\" style=\"FLOAT:right; MARGIN-RIGHT:30px; POSITION:relative\" src=\"" + strFullPath + "\" " + "\\>";
            // The interactive controls are only emitted for pages shown on screen; an emailed copy
            // gets neither the print button nor the send form.
            if (!isEmail)
            {
                strOut += "              <INPUT TYPE=\"button\" class=\"noPrint\" style=\"position:relative;Left:15px;Top:10px;\" VALUE=\"" + "  &nbsp;&nbsp;Skriv ut&nbsp;&nbsp;\" NAME=\"SkrivUt\" onClick=\"javascript:window.print();\">";
                // The email box is prefilled with the customer's address. The address is
                // attribute-encoded so that a quote inside it cannot end the value attribute. The
                // posted form carries the field under the name "email" and the button under
                // "SendMail".
                strOut += "             <div style=\"position:relative;Left:15px;Top:10px;\" > <INPUT TYPE=\"submit\" VALUE=\"" + Resources.Resources.SendMail + "\" NAME=\"SendMail\" " + "\\> <INPUT TYPE=\"text\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(customer.Email) + "\" name=\"email\" " + "\\> ";
                // emailStatusHTML is appended without encoding, so callers pass ready-made markup.
                // A null or empty string adds nothing.
                if (!string.IsNullOrEmpty(emailStatusHTML))
                {
                    strOut += emailStatusHTML;
                }
                strOut += "     </div>";
            }
            strOut += "              <br clear=\"all\">";
            strOut += "            <H3 style=\"LEFT: 10px; POSITION: relative; TOP: 5px\">" + Resources.Resources.MengdeberegningPelmetroThermomur350 + "</H3>";
            strOut += "            <!-- Kundeinformasjon -->";
            strOut += "              <div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 10px\">";
            strOut += "               <table border=\"0\" width=\"95%\">";
            strOut += "                  <tr>";
            // The date is built by hand as day.month.year, with day and month each padded to two
            // digits. Day 5 in month 3 gives "05.03." followed by the year.
            string strDate = "";
            string sMonthString = null;
            // DateTime.Now is the server's local clock, so the printed date follows the server's
            // time zone.
            DateTime dtDate = DateTime.Now;
            string sYearString = dtDate.Year.ToString();
            sMonthString = dtDate.Month.ToString();
            // Parsing the month string back gives the same number as dtDate.Month, so months 1 to
            // 9 get a leading zero.
            if (int.Parse(sMonthString) < 10)
            {
                sMonthString = "0" + sMonthString;
            }
            string sDayString = dtDate.Day.ToString();
            if (dtDate.Day < 10)
            {
                sDayString = "0" + dtDate.Day;
            }
            strDate = sDayString;
            strDate = strDate + "." + sMonthString + "." + sYearString;
            strOut += "                     <td colspan=\"10\" class=\"horisontal_linje\" style=\"HEIGHT:20px\"><span style=\"FONT-SIZE:10px;FLOAT:right;\">  ";
            strOut += Resources.Resources.Dato + ":";
            strOut += strDate + "</span></td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            // The customer table has ten columns. Columns 1 and 2 hold a customer label and value,
            // 3 is a gap, 4 to 6 hold a quantity label, value and unit, 7 is a gap, and 8 to 10
            // hold a second quantity with its unit. Each following row pairs one customer field
            // with two of these quantities.
            strOut += "                     <td colspan=\"2\" class=\"Header2\">";
            strOut += Resources.Resources.Kundeinformasjon;
            strOut += "</td>";
            strOut += "                     <td>&nbsp;</td>";
            strOut += "                     <td colspan=\"2\" class=\"Header2\">";
            strOut += Resources.Resources.Prosjektdata;
            strOut += "</td>";
            strOut += "                     <td>&nbsp;</td>";
            strOut += "                     <td>&nbsp;</td>";
            strOut += "                     <td>&nbsp;</td>";
            strOut += "                     <td>&nbsp;</td>";
            strOut += "                     <td>&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td colspan=\"10\" class=\"horisontal_linje_top\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.NavnFirma;
            strOut += ":</td>";
            // Every customer field is HTML-encoded before output, so markup typed into customer
            // data appears as plain text.
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.Name) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.LopemeterVegg;
            strOut += ":</td>";
            // calc values are joined using their default string form with no fixed number of
            // decimals, unlike the N2 formatting used for values taken from result.
            strOut += "                          <td class=\"col_5_topp\">" + calc.antallLopemeterVegg + "</td>";
            strOut += "                          <td class=\"col_6_topp\"> ";
            strOut += Resources.Resources.meter;
            strOut += "</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_8_topp\">";
            strOut += Resources.Resources.AntMeterUblokk;
            strOut += ":</td>";
            strOut += "                          <td class=\"col_9_topp\">" + calc.antallMeterUblokk + "</td>";
            strOut += "                          <td class=\"col_10_topp\">" + Resources.Resources.meter + "</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.Adresse;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.Address) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.AntallUtvendigeHjorner;
            strOut += "</td>";
            strOut += "                          <td class=\"col_5_topp\">" + calc.antallUtvendigeHjorner + "</td>";
            // The unit "stk" is typed directly here and in several other rows, while the
            // inside-corner row takes it from Resources.stk.
            strOut += "                          <td class=\"col_6_topp\"> stk</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_8_topp\">";
            strOut += Resources.Resources.AntHjornerMedUblokk;
            strOut += ":</td>";
            strOut += "                          <td class=\"col_9_topp\">" + calc.antallHjornerUBlokk + "</td>";
            strOut += "                          <td class=\"col_10_topp\"> stk</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.postnrSted;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.PostAddress) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.AntallInnvendigeHjorner;
            strOut += "</td>";
            strOut += "                          <td class=\"col_5_topp\">" + calc.antallInnvendigeHjorner + "</td>";
            strOut += "                          <td class=\"col_6_topp\"> ";
            strOut += Resources.Resources.stk;
            strOut += "</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_8_topp\">";
            strOut += Resources.Resources.AntallKvadratMeter + " ";
            strOut += Resources.Resources.pussetVegg;
            strOut += "</td>";
            strOut += "                          <td class=\"col_9_topp\">" + calc.antallM2PussetVegg + "</td>";
            strOut += "                          <td class=\"col_10_topp\"> m<sup>2</sup></td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.Epost;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.Email) + "</td>";
            strOut += "                          <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.AntallFrittstaaendeEndevegger;
            strOut += ": </td>";
            strOut += "                          <td class=\"col_5_topp\">" + calc.antallFrittstaaendeVegger + "</td>";
            strOut += "                          <td class=\"col_6_topp\"> stk</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_8_topp\">";
            strOut += Resources.Resources.AntallKvadratVeggTetningsMembran;
            strOut += ":</td>";
            strOut += "                          <td class=\"col_9_topp\">" + calc.antallM2VeggMedTetningsmembran + "</td>";
            strOut += "                          <td class=\"col_10_topp\"> m<sup>2</sup></td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.Telefon;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.MobilePhone) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.HoydeMedSTDBlokk;
            strOut += ":</td>";
            strOut += "                          <td class=\"col_5_topp\">" + calc.hoydeMedStdBlokk + "</td>";
            strOut += "                          <td class=\"col_6_topp\"> " + Resources.Resources.meter + "</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            // In Swedish mode, columns 8 to 10 are left out. This row and the
            // ArealMedGulvisolasjon row below then have seven cells instead of ten.
            if (!CalcCommon.IsSwedish())
            {
                strOut += "                          <td class=\"col_8_topp\">";
                // This label is a literal string rather than a resource lookup, and it is only
                // emitted outside Swedish mode.
                strOut += "Ant.meter såleblokk:";
                strOut += "</td>";
                strOut += "                          <td class=\"col_9_topp\">" + calc.antallMeterSaal + "</td>";
                strOut += "                          <td class=\"col_10_topp\"> meter</td>";
            }
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.Telefax;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.Telefax) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.AntallMeterHalvBlokk;
            strOut += ":</td>";
            strOut += "                          <td class=\"col_5_topp\">" + calc.antallMeterHalvblokk + "</td>";
            strOut += "                          <td class=\"col_6_topp\"> " + Resources.Resources.meter + "</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            if (!CalcCommon.IsSwedish())
            {
                strOut += "                          <td class=\"col_8_topp\">";
                strOut += Resources.Resources.ArealMedGulvisolasjon;
                strOut += ":</td>";
                strOut += "                          <td class=\"col_9_topp\">" + calc.arealGulvisolasjon + "</td>";
                strOut += "                          <td class=\"col_10_topp\"> m<sup>2</sup></td>";
            }
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.DeresRef;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.YourReference) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                          <td class=\"col_4_topp\">";
            strOut += Resources.Resources.AntallhjørnermedHalvBlokk;
            strOut += ":</td>";
            strOut += "                          <td class=\"col_5_topp\">" + calc.antallHjornerHalvblokk + "</td>";
            strOut += "                          <td class=\"col_6_topp\"> stk</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            // This row has nothing in its second quantity slot, so three blank cells keep its
            // width at ten columns.
            strOut += "                     <td class=\"col_8_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_9_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_10_topp\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">";
            strOut += Resources.Resources.Prosjekt;
            strOut += ":</td>";
            strOut += "                     <td class=\"col_2_topp\">" + System.Web.HttpUtility.HtmlEncode(customer.Project) + "</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_4_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_5_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_6_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_8_topp\">";
            strOut += Resources.Resources.ArealVinduDørTotalt;
            strOut += ":</td>";
            // result.vd is the only value from result in this table. N2 gives two decimals with
            // the current culture's separators, so 7.5 appears as 7.50 where the culture uses a
            // period.
            strOut += "                     <td class=\"col_9_topp\">" + String.Format("{0:N2}", result.vd) + "</td>";
            strOut += "                     <td class=\"col_10_topp\"> m<sup>2</sup></td>";
            strOut += "                  </tr>";

            // This all-blank row adds vertical space before the closing rule.
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_1_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_2_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_3_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_4_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_5_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_6_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_7_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_8_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_9_topp\">&nbsp;</td>";
            strOut += "                     <td class=\"col_10_topp\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td colspan=\"10\" class=\"horisontal_linje\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "               </table>";
            strOut += "            </div>";
            strOut += "            <!-- Siroc L-element -->";
            strOut += "            <div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px; padding-top: 20px;\">";

            // Separator and spacer rows span 10 columns when prices are shown and 8 when they are
            // not.
            int colspan = showPrices ? 10 : 8;

            strOut += "               <table class=\"tbl_artikler\" width=\"95%\">";
            strOut += "                  <tr>";
            strOut += "                     <td colspan=\"" + colspan + "\" class=\"horisontal_linje\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";

            // The header cells must match GetVarelinjeRows cell for cell. The order is NOBB (only
            // outside Swedish mode), name, discount, quantity, unit, and then the two price
            // columns when showPrices is set. That is seven columns outside Swedish mode with
            // prices, and four in Swedish mode without prices.
            if (!CalcCommon.IsSwedish())
            {
                strOut += "                     <th align=\"left\" class=\"Header2\">";
                strOut += "                        NOBB nr.</th>";
            }
            strOut += "                     <th align=\"left\" class=\"Header3\">";
            strOut += "                        " + Resources.Resources.Artikkelnavn + "</th>";
            // The discount header cell is always emitted, and left empty when prices are hidden,
            // because every item row also has a cell in this position.
            if (showPrices)
                strOut += "                     <th align=\"left\" class=\"Header3\">Rabatt %</th>";
            else
                strOut += "                     <th align=\"left\" class=\"Header3\"></th>";
            strOut += "                     <th align=\"left\" class=\"Header3\"> " + Resources.Resources.Antall + "</th>";
            strOut += "                     <th align=\"left\" class=\"Header3\">Enhet</th>";
            if (showPrices)
            {
                strOut += "                     <th align=\"left\" class=\"Header3\">Netto Enhetspris</th>";
                strOut += "                     <th align=\"left\" class=\"Header3\">Sum (ekskl.)</th>";
            }
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td colspan=\"" + colspan + "\" class=\"horisontal_linje_top\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <!-- Her kommer linjene for Thermomur -->";

            // Product lines come first, then a 20px spacer row, then accessories. All are in one
            // table so their columns line up.
            IEnumerable<Varelinje> varelinjer = result.GetVarelinjer();
            strOut += GetVarelinjeRows(showPrices, varelinjer);




            strOut += "                  <tr height=\"20px\">";
            strOut += "                     <td colspan=\"" + colspan + "\" >&nbsp;</td>";
            strOut += "                  </tr>";




            IEnumerable<Varelinje> tilbehor = result.GetTilbehor();
            strOut += GetVarelinjeRows(showPrices, tilbehor);



            strOut += "                  </table>";
            strOut += "              </div>";
            strOut += "            <div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";

            // The summary table has four columns: left-hand text, a gap, a quantity label and a
            // right-aligned value.
            strOut += "               <table border=\"0\" width=\"95%\">";
            strOut += "                  <tr>";
            strOut += "                     <td colspan=\"4\" class=\"horisontal_linje_top\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_sub_text_col1\">";
            strOut += Resources.Resources.ForespordinByggvareforretning;
            strOut += " </td>";
            strOut += "                          <td class=\"col_sub_text_col1a\">&nbsp;</td>";
            // Outside Swedish mode, the first summary row also shows result.armering. In Swedish
            // mode that row has only its two left cells.
            if (!CalcCommon.IsSwedish())
            {
                strOut += "                     <td class=\"col_sub_text_col2\">";
                strOut += Resources.Resources.AntattArmeringsforbrukMeter;
                strOut += "</td>";
                strOut += "                     <td class=\"col_sub_text_col3\" style=\"text-align:right;\">&nbsp;" + String.Format("{0:N2}", result.armering) + "</td>";
            }
            strOut += "                  </tr>";
            strOut += "                  <tr>";
            strOut += "                     <td class=\"col_sub_text_col1\">";
            strOut += Resources.Resources.ogVerktoyFormoteringavThermomur;
            strOut += "</td>";
            strOut += "                          <td class=\"col_sub_text_col1a\">&nbsp;</td>";
            strOut += "                     <td class=\"col_sub_text_col2\">";
            strOut += Resources.Resources.AntattBetongforbruk;
            strOut += "</td>";
            // result.betong is shown in every mode, with two decimals.
            strOut += "                     <td class=\"col_sub_text_col3\" style=\"text-align:right;\">&nbsp;" + String.Format("{0:N2}", result.betong) + "</td>";
            strOut += "                  </tr>";
            // With prices on, a total row is added whose value cell carries the class totalpris.
            // The server writes no figure into it.
            if (showPrices)
            {
                strOut += "                  <tr>";
                strOut += "                     <td class=\"col_sub_text_col1\"></td>";
                strOut += "                          <td class=\"col_sub_text_col1a\">&nbsp;</td>";
                strOut += "                     <td class=\"col_sub_text_col2\">";
                strOut += Resources.Resources.TotalPris;
                strOut += "</td>";
                strOut += "                     <td class=\"col_sub_text_col3 totalpris\" style=\"text-align:right;\">&nbsp;</td>";
                strOut += "                  </tr>";
            }
            strOut += "               </table>";

            // The footer is a contact block; apart from the fixed company name, all of its text
            // comes from resources.
            strOut += "               <table border=\"0\" width=\"95%\">";
            strOut += "                  <tr>";
            strOut += "                     <td colspan=\"4\" class=\"horisontal_linje_top\">&nbsp;</td>";
            strOut += "                  </tr>";
            strOut += "                      <tr>";
            strOut += "                          <td align=left>Pelmetro AS</td><td></td><td></td><td align=right>";
            strOut += Resources.Resources.OrdreTelefon;
            strOut += "</td>";
            strOut += "                      </tr>";
            strOut += "                      <tr>";
            strOut += "                          <td align=left>" + Resources.Resources.BesoksAdresse + "</td><td></td><td></td><td align=right>";
            strOut += Resources.Resources.OrdreEpost;
            strOut += "</td>";
            strOut += "                      </tr>";
            strOut += "                      <tr>";
            strOut += "                          <td align=left>";
            strOut += Resources.Resources.Postboks;
            strOut += "</td><td></td><td></td><td align=right>";
            strOut += Resources.Resources.Ordrefaks;
            strOut += "</td>";
            strOut += "                      </tr>";
            strOut += "                      <tr>";
            strOut += "                          <td align=left>";
            strOut += Resources.Resources.Postadresse;
            strOut += "</td><td></td><td></td><td align=right></td>";
            strOut += "                      </tr>";
            strOut += "                      <tr><td colspan=\"4\" align=middle class=\"wwwPelmetroNo\"><a href=\"http://" + Resources.Resources.WebsiteUrl + " \">" + Resources.Resources.WebsiteUrl + "</a></td></tr>";
            strOut += "               </table>";
            strOut += "            </div>";
            strOut += "         </div>";
            strOut += "      </form>" + "   </body>" + "</HTML>";

            // The returned string is the whole document, from the doctype to the closing HTML tag.
            return strOut;


        }

        /// <summary>
        /// Renders one table row per item, in the order the sequence yields them, using the same
        /// cell layout as the header built in SkrivUtSvarSkjema. The sequence is enumerated once,
        /// and an empty sequence gives an empty string.
        /// </summary>
        private static string GetVarelinjeRows(bool showPrices, IEnumerable<Varelinje> varelinjer)
        {
            string strOut = "";
            foreach (Varelinje linje in varelinjer)
            {
                strOut += "                  <tr>";
                // The NOBB cell follows the same Swedish-mode rule as the header, so rows and
                // header stay aligned.
                if (!CalcCommon.IsSwedish())
                {
                    strOut += "                     <td class=\"col_art_NOBB\">" + linje.NobbBr + "</td>";
                }
                strOut += "                     <td class=\"col_art_name\">" + linje.ArtikkelNavn + "</td>";
                // A discount input appears only when prices are shown and the line is
                // Discountable; otherwise an empty cell keeps the column count. The input carries
                // the unit price and quantity as data attributes in their default string form, so
                // decimal separators follow the current culture. The input has no name attribute,
                // so its value is not sent when the form posts.
                if (showPrices && linje.Discountable)
                {
                    strOut += "                     <td class=\"Col_art_discount\"><input type=\"text\" size=\"1\" class=\"discount\" data-unitprice=\"" + linje.UnitPrice + "\" data-antall=\"" + linje.Antall + "\"></input>%</td>";
                }
                else
                    strOut += "                     <td class=\"Col_art_space1\"></td>";
                // The quantity is shown with two decimals: Antall 3 appears as 3.00 where the
                // culture uses a period.
                strOut += "                     <td class=\"Col_art_antall\">" + String.Format("{0:N2}", linje.Antall) + "</td>";
                strOut += "                     <td class=\"Col_art_enhet\">" + linje.Enhet + "</td>";
                if (showPrices)
                {
                    // The unit price and line total get two decimals and a "kr" suffix. The total
                    // is Varelinje.TotalPrice, which applies DiscountPercentage: UnitPrice 200 and
                    // Antall 3 with no discount give 600.00 kr. data-totalprice holds the same
                    // value without formatting.
                    strOut += "                     <td class=\"Col_art_unitprice\"> " + String.Format("{0:N2}", linje.UnitPrice) + " kr</td>";

                    strOut += "                     <td class=\"Col_art_totalprice\" data-totalprice=\"" + linje.TotalPrice + "\"> " + String.Format("{0:N2}", linje.TotalPrice) + " kr</td>";
                }
                strOut += "                  </tr>";
            }
            return strOut;

        }
    }

}
