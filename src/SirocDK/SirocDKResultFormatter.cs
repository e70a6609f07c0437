/*
 * Builds the quantity report for a floor-slab calculation as one HTML string, which can be shown
 * in the browser or sent as an e-mail. The private fields hold fixed display text and TUN values.
 * SkrivUtSvarSkjema reads these fields together with the customer, the two calculator results and
 * the input. It appends, in a fixed order, the page head, an optional print and e-mail strip, the
 * customer table, four item tables and a closing reminder table. The method reads the fields but
 * never writes them, so repeated calls on one instance give the same fixed text. It builds the
 * logo address from HttpContext.Current, so it must run inside an HTTP request.
 */
namespace ThermoCalc2012.SirocDK
{
    using System;
    using System.Web;
    using ThermoCalc2012.Data;

    /// <summary>
    /// Turns already-computed calculator results into report markup; it does no quantity arithmetic
    /// of its own and only copies the result values into table cells.
    /// </summary>
    public class SirocDKResultFormatter
    {
        #region Properties

        //Pelmetro elements

        //Armeringsnet

        private string ArmeringRF6_600_Bredde = "";

        /// <summary>
        /// The ArmeringRF6_600 fields fill the cells of the RF6/600 accessory row. Diameter goes in
        /// the third column, the empty Bredde gives a blank fourth cell, and Længde goes in the
        /// fifth. The header row labels these three columns as millimetres.
        /// </summary>
        private string ArmeringRF6_600_Diameter = "6";

        private string ArmeringRF6_600_Længde = "600";

        private string ArmeringRF6_600_Navn = "Armering, RF6/600";

        private string ArmeringRF6_600_ProduktEnhet = "Bundt á 25 stk.";

        /// <summary>
        /// Printed in the Enhed column beside sirocResult.Marm600, so it names the unit of that
        /// quantity, not of the Arm600 count column.
        /// </summary>
        private string ArmeringRF6_600_SvarEnhet = "stk.";

        /// <summary>
        /// Empty, so the RF6/800 row shows a blank Bredde cell, the same as the RF6/600 row.
        /// </summary>
        private string ArmeringRF6_800_Bredde = "";

        private string ArmeringRF6_800_Diameter = "6";

        private string ArmeringRF6_800_Længde = "800";

        /// <summary>
        /// Shown as the row caption only when sirocResult.Marm800 is above zero.
        /// </summary>
        private string ArmeringRF6_800_Navn = "Armering, RF6/800";

        private string ArmeringRF6_800_ProduktEnhet = "Bundt á 25 stk.";

        private string ArmeringRF6_800_SvarEnhet = "stk.";

        private string Elas_SvarEnhet = "stk.";

        //Elementlås

        private string Elementlaas_Navn = "Elementlås";

        private string Elementlaas_ProduktEnhet = "Æske á 10 stk.";

        //Superelement

        private string SuperEPS80_Bredde = "600";

        /// <summary>
        /// SuperEPS80_Tykkelse, _Bredde and _Længde fill the Tykkelse, Bredde and Længde cells of
        /// the floor-insulation row, in millimetres per its unit header row.
        /// </summary>
        private string SuperEPS80_Længde = "1200";

        private string SuperEPS80_ProduktEnhet = "pk á 2,88m<sup>2</sup>";

        /// <summary>
        /// Contains a sup tag and is appended without encoding, so the browser renders the 2 as a
        /// superscript after the m.
        /// </summary>
        private string SuperEPS80_SvarEnhet = "m<sup>2</sup>";

        private string SuperEPS80_Tykkelse = "150";

        /// <summary>
        /// Caption of the only item row the floor-insulation table can hold.
        /// </summary>
        private string SuperEPS80_navn = "Pelmetro Super EPS 80";

        //Jackoporelement

        private string Jackopor80_Bredde = "600";

        /// <summary>
        /// Jackopor80_Tykkelse, _Bredde and _Længde fill the frost-insulation row in the same
        /// column order as the SuperEPS80 dimensions.
        /// </summary>
        private string Jackopor80_Længde = "1200";

        private string Jackopor80_Navn = "Jackopor 80";

        private string Jackopor80_ProduktEnhet = "pk á 4,32m<sup>2</sup>";

        /// <summary>
        /// Printed beside jackoporResult.Mjp80; it carries the same sup markup as
        /// SuperEPS80_SvarEnhet.
        /// </summary>
        private string Jackopor80_SvarEnhet = "m<sup>2</sup>";

        private string Jackopor80_Tykkelse = "100";

        /// <summary>
        /// The three empty PlastikPlokker dimension fields leave the Diameter, Bredde and Længde
        /// cells of that row blank.
        /// </summary>
        private string PlastikPlokker_Bredde = "";

        private string PlastikPlokker_Diameter = "";

        private string PlastikPlokker_Længde = "";

        private string PlastikPlokker_Navn = "Plastik pløkker";

        private string PlastikPlokker_ProduktEnhet = "Æske á 400 stk.";

        private string PlastikPlokker_SvarEnhet = "stk.";

        //Siroc elementer

        //Siroc indvendig hjørne lette

        private string SirocLetInnvHjorne_Navn = "Sokkelelement LET, indv. hjørne";

        private string SirocLetInnvHjorne_ProduktEnhet = "stk.";

        /// <summary>
        /// The inner-corner rows take only their caption and unit from fields. Their height, width
        /// and length come from the sirocResult properties in both branches.
        /// </summary>
        private string SirocLetInnvHjorne_SvarEnhet = "stk.";

        //Siroc lige lette

        private string SirocLetLige_Længde = "1200";

        /// <summary>
        /// For the straight Let row, only the length ("1200") and the text are fixed here. Its
        /// height and width are read from sirocResult.SirocLetLige_Hojde and _Bredde.
        /// </summary>
        private string SirocLetLige_Navn = "Sokkelelement LET, Lige";

        private string SirocLetLige_ProduktEnhet = "stk. á 1,2 meter";

        private string SirocLetLige_SvarEnhet = "meter";

        //Siroc udvendig hjørne lette

        private string SirocLetUtvHjorne_Bredde = "600";

        /// <summary>
        /// All three dimensions of the Let outer-corner row are fixed fields. The Tung outer-corner
        /// row instead reads its height and width from sirocResult.
        /// </summary>
        private string SirocLetUtvHjorne_Hojde = "400";

        /// <summary>
        /// Printed verbatim in the Længde cell, so the report shows the two legs as "600+600"
        /// rather than a sum.
        /// </summary>
        private string SirocLetUtvHjorne_Længde = "600+600";

        private string SirocLetUtvHjorne_Navn = "Sokkelelement LET, udv. hjørne";

        private string SirocLetUtvHjorne_ProduktEnhet = "stk. á 1,2 meter";

        /// <summary>
        /// Pairs with sirocResult.MuhjL in the Mængde column.
        /// </summary>
        private string SirocLetUtvHjorne_SvarEnhet = "meter";

        //Siroc indvendig hjørne tunge

        private string SirocTungInnvHjorne_Navn = "Sokkelelement TUNG, indv. hjørne";

        private string SirocTungInnvHjorne_ProduktEnhet = "stk.";

        /// <summary>
        /// Pairs with sirocResult.MihjT, shown when SirocType is anything other than "Let".
        /// </summary>
        private string SirocTungInnvHjorne_SvarEnhet = "stk.";

        //Siroc lige tunge

        private string SirocTungLige_Længde = "1200";

        /// <summary>
        /// Straight Tung row: length and text are fixed here, while height and width come from
        /// sirocResult.SirocTungLige_Hojde and _Bredde.
        /// </summary>
        private string SirocTungLige_Navn = "Sokkelelement TUNG, lige";

        private string SirocTungLige_ProduktEnhet = "stk. á 1,2 meter";

        private string SirocTungLige_SvarEnhet = "meter";

        //Siroc udvendig hjørne tunge

        private string SirocTungUtvHjorne_Længde = "800+800";

        /// <summary>
        /// Only the length "800+800", the caption and the unit are fixed for the Tung outer corner.
        /// Height and width come from sirocResult.SirocTungUtvHjorne_Hojde and _Bredde.
        /// </summary>
        private string SirocTungUtvHjorne_Navn = "Sokkelelement TUNG, udv. hjørne";

        private string SirocTungUtvHjorne_ProduktEnhet = "stk. á 1,2 meter";

        private string SirocTungUtvHjorne_SvarEnhet = "meter";

        /// <summary>
        /// The Sokkellås dimension fields are empty, so that row shows blank Diameter, Bredde and
        /// Længde cells. It has no unit field of its own.
        /// </summary>
        private string Sokkellas_Bredde = "";

        private string Sokkellas_Diameter = "";

        private string Sokkellas_Længde = "";

        private string Sokkellas_Navn = "Sokkellås i plast";

        //Styreblik
        private string Styreblik_ProduktEnhet = "Paket om 30 st.";

        /// <summary>
        /// Fills the Enhed cell of the Sokkellås accessory row, beside sirocResult.MSokkellas.
        /// </summary>
        private string Styreblik_SvarEnhet = "stk.";

        // TUN numre

        private string TUNElas = "5307762";

        private string TUNarm110 = "5294606";

        private string TUNarm42 = "5294605";

        /// <summary>
        /// Shown in the TUN nr. column of the RF6/600 row; TUNarm800 plays the same part for the
        /// RF6/800 row.
        /// </summary>
        private string TUNarm600 = "1603567";

        private string TUNarm800 = "1596866";

        private string TUNarm90 = "5294607";

        // Super elements and sockelelement

        private string TUNSuperEPS80 = "1406013";

        /// <summary>
        /// Stored as an int, unlike its neighbours. String concatenation turns it into its decimal
        /// digits, so it prints the same way as the string TUN values.
        /// </summary>
        private int TUNjp80 = 5778418;

        /// <summary>
        /// TUN value for the plastic-peg accessory row, shown only when sirocResult.Mpp is above
        /// zero.
        /// </summary>
        private string TUNpp = "1557246";

        /// <summary>
        /// TUN value for the Sokkellås row, shown only when sirocResult.MSokkellas is above zero.
        /// </summary>
        private string TUNSokkellas = "1602134";

        /// <summary>
        /// The six TunLet and TunTung values pair with the three Siroc element rows. The Let trio
        /// is used when sirocInput.SirocType equals "Let", and the Tung trio otherwise.
        /// </summary>
        private string TunLetInnv = "1557240";

        private string TunLetLige = "1557000";

        private string TunLetUtv = "1557238";

        private string TunTungInnv = "1557245";

        private string TunTungLige = "1557241";

        private string TunTungUtv = "1557243";
        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the whole report document as a string. None of the object arguments is
        /// null-checked. customer, sirocResult, jackoporResult and sirocInput are all dereferenced,
        /// so passing null for any of them throws NullReferenceException. When isEmail is true, the
        /// print button and e-mail form are left out. emailStatusHTML is only used when isEmail is
        /// false.
        /// </summary>
        public string SkrivUtSvarSkjema(
            Customer customer, 
            SirocCalculatorResult sirocResult, 
            JackoporCalculatorResult jackoporResult,
            SirocCalculatorInput sirocInput,
            bool isEmail, string emailStatusHTML = "")
        {
            // Each += makes a new string that contains everything so far plus the appended part.
            // The output order is exactly the order of the statements below.
            string PrintString = "";

            // Everything up to the opening form and div is fixed text that does not depend on the
            // arguments.
            PrintString += "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">";
            PrintString += "<HTML>";
            PrintString += "\t<HEAD>";
            PrintString += "\t\t<title>byggeshop.example: Mængdeberegning</title>";
            PrintString += "\t\t<meta name=\"GENERATOR\" content=\"Microsoft Visual Studio .NET 7.1\">";
            PrintString += "\t\t<meta name=\"CODE_LANGUAGE\" content=\"Visual Basic .NET 7.1\">";
            PrintString += "\t\t<meta name=\"vs_defaultClientScript\" content=\"JavaScript\">";
            PrintString += "\t\t<meta name=\"vs_targetSchema\" content=\"http://schemas.microsoft.com/intellisense/ie5\">";
            // A relative address, which the browser resolves against the address of the page
            // showing the report.
            PrintString += "\t\t<link rel=\"stylesheet\" href=\"css/cssDk.css\">";
            // On screen, noPrint and yesPrint elements show and noPrint2 elements are hidden. The
            // print block reverses noPrint and noPrint2. The print button uses class noPrint, so
            // it does not appear on paper.
            PrintString += "      <style media=\"screen\">";
            PrintString += "         .noPrint{ display: block; }";
            PrintString += "         .yesPrint{ display: block !important; }";
            PrintString += "         .noPrint2{ display: none; }";
            PrintString += "      </style> ";
            PrintString += "      <style media=\"print\">";
            PrintString += "         .noPrint{ display: none; }";
            PrintString += "         .yesPrint{ display: block !important; }";
            PrintString += "         .noPrint2{ display: block !important; }";
            PrintString += "      </style>";
            PrintString += "      <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />";
            PrintString += "\t</HEAD>";
            PrintString += "\t<body MS_POSITIONING=\"GridLayout\">";
            // A form with no action attribute submits to the address of the current document. This
            // is where the Send e-mail button below posts its SendMail and email fields.
            PrintString += "\t\t<form id=\"Form1\" method=\"post\" runat=\"server\">";
            PrintString += "\t\t\t<div style=\"POSITION:relative;HEIGHT:800px\">";

            ////Logo   

            string tImgUrl = System.Web.HttpContext.Current.Request.Url.GetLeftPart(System.UriPartial.Authority) + System.Web.VirtualPathUtility.ToAbsolute("~/image/SirocDK/Logo_SE-DK_iso_2.gif");
            // GetLeftPart(UriPartial.Authority) gives the scheme, host and port of the current
            // request. ToAbsolute turns the "~/" path into one rooted at the application's virtual
            // directory. Together they form an absolute image address, which still resolves when
            // the HTML is viewed away from the site, such as in an e-mail.
            PrintString += "\t\t        <img width=\"175\" style=\"FLOAT:right; MARGIN-RIGHT:30px; POSITION:relative\" src=\"" + tImgUrl + "\">";

            // The print button and e-mail form are added only for the on-screen page; when isEmail
            // is true this whole block is skipped.
            if (!isEmail)

            {
                // Calls window.print(). The noPrint class hides the button itself in the printed
                // copy.
                PrintString += "              <INPUT TYPE=\"button\" class=\"noPrint\" style=\"position:relative;Left:15px;Top:10px;\" VALUE=\"  &nbsp;&nbsp;Udskriv&nbsp;&nbsp;\" NAME=\"SkrivUt\" onClick=\"javascript:window.print();\">";
                // Pre-fills the text box with customer.Email, encoded with HtmlAttributeEncode so
                // that a quote in the address cannot end the value attribute early. The div opened
                // here is closed below, inside the same branch.
                PrintString += "             <div style=\"position:relative;Left:15px;Top:10px;\" > <INPUT TYPE=\"submit\" VALUE=\"Send e-mail\" NAME=\"SendMail\" \\> <INPUT TYPE=\"text\" value=\"" + HttpUtility.HtmlAttributeEncode(customer.Email) + "\" name=\"email\" \\> ";
                // Appended as markup, not encoded, so the caller must pass ready HTML. The empty
                // default adds nothing.
                if (!string.IsNullOrEmpty(emailStatusHTML))
                {
                    PrintString += emailStatusHTML;
                }

                // Closes the div opened with the e-mail input, so the div count stays balanced in
                // both the isEmail branches.
                PrintString += "     </div>";
            }

            // clear="all" starts the following content below the right-floated logo instead of
            // beside it.
            PrintString += "\t\t        <br clear=\"all\">";

            //Main caption
            PrintString += "\t\t\t\t<H3 style=\"LEFT: 10px; POSITION: relative; TOP: 5px\">Mængdeberegning Terrændæk med Pelmetro sokkelelement og Jackopor isolering</h3>";
            // The customer table uses eight columns. Each data row pairs three label and value
            // groups: customer fields on the left and sirocInput figures on the right.
            PrintString += "\t\t\t\t<!-- Kundeinformasjon -->";
            PrintString += "\t\t        <div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 10px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            //DATO
            string strDato = "";
            // DateTime.Now is the server's local clock, so the printed date follows the server's
            // time zone, not the reader's.
            DateTime now = DateTime.Now;
            // Starts the date as the day number and a dot. The month name and year are added after
            // the switch below.
            strDato = now.Day + ". ";
            string month = null;
            // DateTime.Month is always 1 to 12, so one case matches and month is never left null.
            // For example, day 7 of month 10 gives "7. Oktober " followed by the four-digit year.
            switch (now.Month)
            {
                case 1:
                    month = "Januar";
                    break;
                case 2:
                    month = "Februar";
                    break;
                case 3:
                    month = "Mars";
                    break;
                case 4:
                    month = "April";
                    break;
                case 5:
                    month = "Mai";
                    break;
                case 6:
                    month = "Juni";
                    break;
                case 7:
                    month = "Juli";
                    break;
                case 8:
                    month = "August";
                    break;
                case 9:
                    month = "September";
                    break;
                case 10:
                    month = "Oktober";
                    break;
                case 11:
                    month = "November";
                    break;
                case 12:
                    month = "Desember";
                    break;
            }
            // The finished date string appears once, right-aligned in the table's top border row.
            strDato = strDato + month + " " + now.Year;
            // colspan 8 makes this top row span all eight columns of the table.
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:20px\"><span style=\"FONT-SIZE:10px;FLOAT:right\">Dato:  " + strDato + "</span></td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"6\" class=\"Header2\">Kundeinformation</td>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"2\" class=\"Header2\"></td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col1_name\">Navn/Firma:</td>";
            // Each customer value goes through HtmlEncode, so characters such as < and & show as
            // text instead of being parsed as markup.
            PrintString += "\t\t\t\t\t\t\t<td class=\"col2_name\">" + HttpUtility.HtmlEncode(customer.Name) + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col3_name\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col4_name\">E-post:</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col5_name\">" + HttpUtility.HtmlEncode(customer.Email) + "</td>";
            PrintString += "                          <td class=\"col6_name\">&nbsp;</td>";
            PrintString += "                          <td class=\"col7_name\">Omkreds:</td>";
            // The perimeter from the input is encoded, then followed by the fixed word "meter".
            PrintString += "                          <td class=\"col8_name\">" + HttpUtility.HtmlEncode(sirocInput.Omkrets) + " meter</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col1_name\">Adresse:</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col2_name\">" + HttpUtility.HtmlEncode(customer.Address) + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col3_name\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col4_name\">Telefon:</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col5_name\">" + HttpUtility.HtmlEncode(customer.MobilePhone) + "</td>";
            PrintString += "                          <td class=\"col6_name\">&nbsp;</td>";
            PrintString += "                          <td class=\"col7_name\">Udv. hjørner:</td>";
            // The outer and inner corner counts from sirocInput are shown with the fixed suffix
            // "stk.".
            PrintString += "                          <td class=\"col8_name\">" + HttpUtility.HtmlEncode(sirocInput.UtvendigeHjorner) + " stk.</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col1_name\">Postnr/sted:</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col2_name\">" + HttpUtility.HtmlEncode(customer.PostAddress) + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col3_name\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col4_name\">Telefax:</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col5_name\">" + HttpUtility.HtmlEncode(customer.Telefax) + "</td>";
            PrintString += "                          <td class=\"col6_name\">&nbsp;</td>";
            PrintString += "                          <td class=\"col7_name\">Indv. hjørner:</td>";
            PrintString += "                          <td class=\"col8_name\">" + HttpUtility.HtmlEncode(sirocInput.InnvendigeHjorner) + " stk.</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"col1_name\">Adresse byggeplads:</td>";
            // colspan 4 lets the site address fill columns two to five. With the label cell and
            // the three cells after it, the row still totals eight.
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"4\">" + HttpUtility.HtmlEncode(sirocInput.Tomt) + "</td>";
            PrintString += "                          <td class=\"col6_name\">&nbsp;</td>";
            PrintString += "                          <td class=\"col7_name\">Areal, brutto:</td>";
            // The gross area value is followed by m with a superscript 2, written as markup after
            // the encoded value.
            PrintString += "                          <td class=\"col8_name\">" + HttpUtility.HtmlEncode(sirocInput.Areal) + " m<sup>2</sup></td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";
            // Each item table has the same layout: a rule row, a caption row, a unit row, another
            // rule row, then the item rows and a closing rule.
            PrintString += "\t\t\t\t<!-- Siroc sokkel -->";
            PrintString += "\t\t\t\t<div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t\tPelmetro sokkelelement</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tTUN nr.</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tHøjde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tBredde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tLængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tAntal</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tMængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tEnhed</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(stk)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<!-- Her kommer linjene for Siroc sokkel -->";

            // These locals are filled by a branch and then written out, and this repeats for each
            // of the three element rows. Each branch assigns every local before it is printed, so
            // no value carries over from the previous row.
            PrintString += "\t\t\t\t\t\t<tr>";
            string strNavn = null;
            string strTUNSirocElement = null;
            string strSirocHojde = null;
            string strSirocBredde = null;
            string strSirocLaengde = null;
            string strSirocSvarEnhet = null;
            double dblSirocMetres = 0;
            int intSirocCount = 0;

            // A plain == comparison, so it is exact and case-sensitive. "let", null or any other
            // value takes the Tung branch.
            if (sirocInput.SirocType == "Let")
            {
                strNavn = SirocLetLige_Navn;
                strTUNSirocElement = TunLetLige;
                strSirocHojde = sirocResult.SirocLetLige_Hojde;
                strSirocBredde = sirocResult.SirocLetLige_Bredde;
                strSirocLaengde = SirocLetLige_Længde;
                strSirocSvarEnhet = SirocLetLige_SvarEnhet;
                // The count goes to the Antal column, and the metre figure to the Mængde column.
                intSirocCount = sirocResult.AligeL;
                dblSirocMetres = sirocResult.MligeL;
            }
            else
            {
                strNavn = SirocTungLige_Navn;
                strTUNSirocElement = TunTungLige;
                strSirocHojde = sirocResult.SirocTungLige_Hojde;
                strSirocBredde = sirocResult.SirocTungLige_Bredde;
                strSirocLaengde = SirocTungLige_Længde;
                strSirocSvarEnhet = SirocTungLige_SvarEnhet;
                intSirocCount = sirocResult.AligeT;
                dblSirocMetres = sirocResult.MligeT;
            }
            // Caption, TUN and dimension values are written as they are, without encoding. They
            // come from the fixed fields and from sirocResult.
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + strNavn + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + strTUNSirocElement + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + strSirocHojde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + strSirocBredde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + strSirocLaengde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + intSirocCount + "</td>";
            // Concatenating a double uses the current thread culture. The decimal separator
            // therefore depends on that culture; for example, 2.4 prints as "2,4" under a Danish
            // culture.
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + dblSirocMetres + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + strSirocSvarEnhet + "</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            // The outer-corner row always renders, even when its count and metres are zero; only
            // the accessory and insulation rows are conditional.
            if (sirocInput.SirocType == "Let")
            {
                strNavn = SirocLetUtvHjorne_Navn;
                strTUNSirocElement = TunLetUtv;
                strSirocHojde = SirocLetUtvHjorne_Hojde;
                strSirocBredde = SirocLetUtvHjorne_Bredde;
                strSirocLaengde = SirocLetUtvHjorne_Længde;
                strSirocSvarEnhet = SirocLetUtvHjorne_SvarEnhet;
                intSirocCount = sirocResult.AuhjL;
                dblSirocMetres = sirocResult.MuhjL;
            }
            else
            {
                strNavn = SirocTungUtvHjorne_Navn;
                strTUNSirocElement = TunTungUtv;
                strSirocHojde = sirocResult.SirocTungUtvHjorne_Hojde;
                strSirocBredde = sirocResult.SirocTungUtvHjorne_Bredde;
                strSirocLaengde = SirocTungUtvHjorne_Længde;
                strSirocSvarEnhet = SirocTungUtvHjorne_SvarEnhet;
                intSirocCount = sirocResult.AuhjT;
                dblSirocMetres = sirocResult.MuhjT;
            }
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + strNavn + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + strTUNSirocElement + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + strSirocHojde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + strSirocBredde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + strSirocLaengde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + intSirocCount + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + dblSirocMetres + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + strSirocSvarEnhet + "</td>";
            PrintString += "\t\t\t\t\t\t</tr>";

            // Siroc indv. hjørne
            if (sirocInput.SirocType == "Let")
            {
                // Inner corner: unlike the other two rows, height, width and length all come from
                // sirocResult in both branches.
                strNavn = SirocLetInnvHjorne_Navn;
                strTUNSirocElement = TunLetInnv;
                strSirocHojde = sirocResult.SirocLetInnvHjorne_Hojde;
                strSirocBredde = sirocResult.SirocLetInnvHjorne_Bredde;
                strSirocLaengde = sirocResult.SirocLetInnvHjorne_Længde;
                strSirocSvarEnhet = SirocLetInnvHjorne_SvarEnhet;
                dblSirocMetres = sirocResult.MihjL;
                intSirocCount = sirocResult.AihjL;
            }
            else
            {
                strNavn = SirocTungInnvHjorne_Navn;
                strTUNSirocElement = TunTungInnv;
                strSirocHojde = sirocResult.SirocTungInnvHjorne_Hojde;
                strSirocBredde = sirocResult.SirocTungInnvHjorne_Bredde;
                strSirocLaengde = sirocResult.SirocTungInnvHjorne_Længde;
                strSirocSvarEnhet = SirocTungInnvHjorne_SvarEnhet;
                dblSirocMetres = sirocResult.MihjT;
                intSirocCount = sirocResult.AihjT;
            }
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + strNavn + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + strTUNSirocElement + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + strSirocHojde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + strSirocBredde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + strSirocLaengde + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + intSirocCount + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + dblSirocMetres + "</td>";
            PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + strSirocSvarEnhet + "</td>";
            PrintString += "\t\t\t\t\t\t</tr>";

            // slut på Siroc Sokkel
            PrintString += "\t\t\t\t\t\t<tr>";
            // Closing rule of the element table, spanning all eight columns.
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";
            // The accessory table reuses the eight-column layout. Its first dimension column is
            // labelled Diameter, and its count column is labelled Bundt instead of Antal.
            PrintString += "\t\t\t\t<!-- Siroc tilbehør -->";
            PrintString += "\t\t\t\t<div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t\tSokkelelement tilbehør</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tTUN nr.</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tDiameter</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tBredde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tLængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tBundt</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tMængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tEnhed</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(stk)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<!-- Her kommer linjene for Siroc tilbehør -->";

            // Each accessory row is added only when its quantity is above zero. Zero or a negative
            // value drops the row, but the table's headings and rules are still written. For
            // example, Marm600 = 0 with Marm800 = 3 prints only the RF6/800 row.
            if (sirocResult.Marm600 > 0)
            {
                PrintString += "\t\t\t\t\t\t<tr>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + ArmeringRF6_600_Navn + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + TUNarm600 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + ArmeringRF6_600_Diameter + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + ArmeringRF6_600_Bredde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + ArmeringRF6_600_Længde + "</td>";
                // The Bundt column shows sirocResult.Arm600, and Mængde shows sirocResult.Marm600.
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + sirocResult.Arm600 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + sirocResult.Marm600 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + ArmeringRF6_600_SvarEnhet + "</td>";
                PrintString += "\t\t\t\t\t\t</tr>";
            }
            if (sirocResult.Marm800 > 0)
            {
                PrintString += "\t\t\t\t\t\t<tr>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + ArmeringRF6_800_Navn + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + TUNarm800 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + ArmeringRF6_800_Diameter + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + ArmeringRF6_800_Bredde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + ArmeringRF6_800_Længde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + sirocResult.Arm800 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + sirocResult.Marm800 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + ArmeringRF6_800_SvarEnhet + "</td>";
                PrintString += "\t\t\t\t\t\t</tr>";
            }
            // This row's count comes from sirocResult.Sokkellas and its quantity from
            // sirocResult.MSokkellas.
            if (sirocResult.MSokkellas > 0)
            {
                PrintString += "\t\t\t\t\t\t<tr>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + Sokkellas_Navn + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + TUNSokkellas + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + Sokkellas_Diameter + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + Sokkellas_Bredde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + Sokkellas_Længde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + sirocResult.Sokkellas + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + sirocResult.MSokkellas + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + Styreblik_SvarEnhet + "</td>";
                PrintString += "\t\t\t\t\t\t</tr>";
            }
            // Plastic pegs: the count comes from sirocResult.Pp, the quantity from
            // sirocResult.Mpp, and the unit from PlastikPlokker_SvarEnhet.
            if (sirocResult.Mpp > 0)
            {
                PrintString += "\t\t\t\t\t\t<tr>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + PlastikPlokker_Navn + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + TUNpp + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + PlastikPlokker_Diameter + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + PlastikPlokker_Bredde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + PlastikPlokker_Længde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + sirocResult.Pp + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + sirocResult.Mpp + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + PlastikPlokker_SvarEnhet + "</td>";
                PrintString += "\t\t\t\t\t\t</tr>";
            }
            // The closing rule is written whether or not any accessory row was added.
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";

            //terrændækisolering
            PrintString += "\t\t\t\t<!-- Terrændækisolering -->";
            // Floor-insulation table. It can hold one item row, taken from jackoporResult.
            PrintString += "\t\t\t\t<div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t\tTerrændæksisolering</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tTUN nr.</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tTykkelse</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tBredde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tLængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tPakker</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tMængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tEnhed</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(stk)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<!-- Her kommer linjene for Terrændækisolering -->";
            // The row is written only when jackoporResult.MSuperEPS80 is above zero. The Pakker
            // column shows PkSuperEPS80, and Mængde shows MSuperEPS80.
            if (jackoporResult.MSuperEPS80 > 0)
            {
                PrintString += "\t\t\t\t\t\t<tr>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + SuperEPS80_navn + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + TUNSuperEPS80 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + SuperEPS80_Tykkelse + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + SuperEPS80_Bredde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + SuperEPS80_Længde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + jackoporResult.PkSuperEPS80 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + jackoporResult.MSuperEPS80 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + SuperEPS80_SvarEnhet + "</td>";
                PrintString += "\t\t\t\t\t\t</tr>";
            }
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "                      <tr>";
            // Fixed note printed under the floor-insulation rows, whether or not the SuperEPS80
            // row was written.
            PrintString += "                          <td colspan=\"8\" style=\"HEIGHT: 30px;\">Der er ikke medregnet trykfast isolering til indvendige bærende vægge eller punktfundamenter.</td>";
            PrintString += "                      </tr>";
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";

            //frostisolering
            PrintString += "\t\t\t\t<!-- Frostisolering -->";
            // Frost-insulation table, laid out like the floor-insulation table, with Tykkelse,
            // Pakker and Mængde columns.
            PrintString += "\t\t\t\t<div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t\tFrostisolering</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tTUN nr.</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tTykkelse</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tBredde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tLængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tPakker</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tMængde</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t\tEnhed</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(mm)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t(stk)</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t\t<th align=\"left\" class=\"Header3\">";
            PrintString += "\t\t\t\t\t\t\t</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<!-- Her kommer linjene for Terrændækisolering -->";
            // Written only when jackoporResult.Mjp80 is above zero. The Pakker column shows
            // PkjP80.
            if (jackoporResult.Mjp80 > 0)
            {
                PrintString += "\t\t\t\t\t\t<tr>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_name\">" + Jackopor80_Navn + "</td>";
                // TUNjp80 is an int, and string concatenation prints it as plain digits with no
                // culture-specific separators.
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_TUN\">" + TUNjp80 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_3\">" + Jackopor80_Tykkelse + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_4\">" + Jackopor80_Bredde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_5\">" + Jackopor80_Længde + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_6\">" + jackoporResult.PkjP80 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_7\">" + jackoporResult.Mjp80 + "</td>";
                PrintString += "\t\t\t\t\t\t\t<td class=\"Col_8\">" + Jackopor80_SvarEnhet + "</td>";
                PrintString += "\t\t\t\t\t\t</tr>";
            }
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";

            //tillæg
            PrintString += "\t\t\t\t<!-- Tillegg -->";
            // The last table is fixed text. It lists extra materials the reader must work out
            // separately, followed by order contact details.
            PrintString += "\t\t\t\t<div style=\"LEFT: 5px; MARGIN-RIGHT: 10px; POSITION: relative; TOP: 20px\">";
            PrintString += "\t\t\t\t\t<table border=\"0\" width=\"95%\">";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"FONT-SIZE:2pt; BORDER-BOTTOM:black thin solid; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            // A single header cell spans all eight columns, so the list rows below also use
            // colspan 8.
            PrintString += "\t\t\t\t\t\t\t<th colspan=8 align=\"left\" class=\"Header2\">";
            PrintString += "\t\t\t\t\t\t\t\tHusk i tillæg beregning af forbrug og bestilling af følgende produkter:</th>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            // These literals close and reopen rows inside the strings. Together with the row
            // opened just above and closed just below, they give four single-cell rows.
            PrintString += "\t\t\t\t\t\t\t<td colspan=8>Armering kamstål Y10mm</td></tr>";
            PrintString += "\t\t\t\t\t\t\t<tr><td colspan=8>Netarmering i dæk</td></tr>";
            PrintString += "\t\t\t\t\t\t\t<tr><td colspan=8>Armeringsstole for netarmering og Y10mm i drager</td></tr>";
            PrintString += "\t\t\t\t\t\t\t<tr><td colspan=8>Beton</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "\t\t\t\t\t\t<tr>";
            PrintString += "\t\t\t\t\t\t\t<td colspan=\"8\" style=\"BORDER-TOP:black thin solid; FONT-SIZE:2pt; HEIGHT:2px\">&nbsp;</td>";
            PrintString += "\t\t\t\t\t\t</tr>";
            PrintString += "                      <tr>";
            PrintString += "                          <td colspan=\"8\">&nbsp;</td>";
            PrintString += "                      </tr>";
            PrintString += "                      <tr>";
            // Seven columns on the left plus one on the right make eight. This contact row is
            // fixed and ignores the arguments.
            PrintString += "                          <td colspan=\"7\" align=left>Ordrefax: 70 00 00 00</td><td align=right>Ordremail: <a href=\"mailto:ordre@byggeshop.example\">ordre@byggeshop.example</a>";
            PrintString += "                      </tr>";
            // Fixed link row, centred across the eight columns, using the wwwPelmetroDk class.
            PrintString += "                      <tr><td colspan=\"8\" align=middle class=\"wwwPelmetroDk\"><a href=\"http://www.byggeshop.example\">www.byggeshop.example</a></td></tr>";
            PrintString += "\t\t\t\t\t</table>";
            PrintString += "\t\t\t\t</div>";
            // Closes the outer positioned div, the form, the body and the document, in the reverse
            // order from the start of the method.
            PrintString += "\t\t\t</div>";
            PrintString += "\t\t</form>";
            PrintString += "\t</body>";
            PrintString += "</HTML>";

            // Returns the complete document. The method writes nothing to the response itself; the
            // caller decides whether to render it or send it as e-mail.
            return PrintString;
        } //end function SkrivUtSvarSkjema

        #endregion Methods
    }
}
