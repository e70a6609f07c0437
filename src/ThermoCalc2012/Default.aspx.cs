/*
 * Serves a calculation page that reads wall, corner and insulation measurements from server
 * controls, along with a ten-row table of width, height and count. It fills a ThermoCalculator,
 * runs CalculateThermomur and writes the formatter's HTML in place of the page. The calculator,
 * customer and result are stored in Session under fixed keys. A later request with an "email" form
 * field can then rebuild the same HTML, mail it and show it again with a status line. That mail
 * path depends on a calculation having been stored earlier in the same session. A culture query
 * value sets the thread culture before any parsing, and a query password decides whether prices
 * are shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net.Mail;

using common = ThermoCalc2012.Common;
using resources = Resources;
using thermocalc=ThermoCalc2012.ThermoCalc;
using pelmetroData = ThermoCalc2012.Data;

namespace ThermoCalc2012
{
    public partial class _Default : System.Web.UI.Page
    {
 
        /// <summary>
        /// Reads back the calculator stored by SaveDataToSession; the as-cast yields null when this
        /// session has not run a calculation yet.
        /// </summary>
        public thermocalc.ThermoCalculator ThermoCalc 
        {
            get{
                return Session[THERMOCALC] as thermocalc.ThermoCalculator;
            }
        }

        /// <summary>
        /// Like the other two session getters, this is null until btnBeregn_Click has run in this
        /// session.
        /// </summary>
        public thermocalc.ThermoCalculatorResult ThermoCalcResult 
        {
            get{
                return Session[THERMOCALCRESULT] as thermocalc.ThermoCalculatorResult;
            }
        }

        public pelmetroData.Customer Customer 
        {
            get{
                return Session[CUSTOMER] as pelmetroData.Customer;
            }
        }

        /// <summary>
        /// Prices show only when the Password query value equals the resource string exactly; a
        /// missing query value gives false, since string Equals with null returns false. The value
        /// is read again on every request, so an email post without it renders without prices.
        /// </summary>
        public bool ShowPrices {
            get {
                return resources.Resources.PelmetroPassword.Equals(Request.QueryString["Password"]);
            }
        }

        /// <summary>
        /// These session keys are shared by the getters above and by SaveDataToSession; renaming
        /// either side breaks the later email request.
        /// </summary>
        private const String THERMOCALC =       "THERMOCALC";
        private const String THERMOCALCRESULT = "THERMOCALCRESULT";
        private const String CUSTOMER = "CUSTOMER";

        /// <summary>
        /// Page_Load runs before control click events, so when the email field is posted, SendEmail
        /// ends the response and btnBeregn_Click does not run in that request.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            this.SetLocalizedControlLabels();

            if (!String.IsNullOrEmpty(Request.Form["email"]))
            {
                this.SendEmail();
            }
        }

        /// <summary>
        /// Initiere tekst i objekter vha. Resources-objektet
        /// </summary>
        private void SetLocalizedControlLabels()
        {
            // Each validator message gets its row number appended, for rows 1 to 10 of the width,
            // height and count columns.
            this.RangeVal_txt_smyg_br1.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.1";
            this.RangeVal_txt_smyg_br2.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.2";
            this.RangeVal_txt_smyg_br3.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.3";
            this.RangeVal_txt_smyg_br4.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.4";
            this.RangeVal_txt_smyg_br5.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.5";
            this.RangeVal_txt_smyg_br6.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.6";
            this.RangeVal_txt_smyg_br7.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.7";
            this.RangeVal_txt_smyg_br8.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.8";
            this.RangeVal_txt_smyg_br9.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.9";
            this.RangeVal_txt_smyg_br10.ErrorMessage = resources.Resources.SmyglisteKolonneBreddeHarUgyldigVerdiIRad + " nr.10";

            this.RangeVal_txt_smyg_hoy1.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.1";
            this.RangeVal_txt_smyg_hoy2.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.2";
            this.RangeVal_txt_smyg_hoy3.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.3";
            this.RangeVal_txt_smyg_hoy4.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.4";
            this.RangeVal_txt_smyg_hoy5.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.5";
            this.RangeVal_txt_smyg_hoy6.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.6";
            this.RangeVal_txt_smyg_hoy7.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.7";
            this.RangeVal_txt_smyg_hoy8.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.8";
            this.RangeVal_txt_smyg_hoy9.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.9";
            this.RangeVal_txt_smyg_hoy10.ErrorMessage = resources.Resources.SmyglisteKolonneHoydeHarUgyldigVerdiIRad + " nr.10";

            this.RangeVal_txt_smyg_ant1.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.1";
            this.RangeVal_txt_smyg_ant2.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.2";
            this.RangeVal_txt_smyg_ant3.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.3";
            this.RangeVal_txt_smyg_ant4.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.4";
            this.RangeVal_txt_smyg_ant5.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.5";
            this.RangeVal_txt_smyg_ant6.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.6";
            this.RangeVal_txt_smyg_ant7.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.7";
            this.RangeVal_txt_smyg_ant8.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.8";
            this.RangeVal_txt_smyg_ant9.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.9";
            this.RangeVal_txt_smyg_ant10.ErrorMessage = resources.Resources.SmyglisteKolonneAntallHarUgyldigVerdiIRad + " nr.10";

            // When IsSwedish is true, the panel is hidden on every request, postbacks included.
            if (common.CalcCommon.IsSwedish())
            {
                this.HideIfSwedishPanel.Visible = false;
            }

        }

        /// <summary>
        /// initialiserer kultur. 
        /// </summary>
        protected override void InitializeCulture()
        {
            // The previous cultures are saved so that a culture name which cannot be created
            // leaves the thread as it was.
            System.Globalization.CultureInfo oldCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo oldCurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            try
            {
                if (Request.QueryString["culture"] != null)
                {
                    string strCulture = Request.QueryString["culture"];
                    this.UICulture = strCulture;
                    this.Culture = strCulture;

                    // CreateSpecificCulture makes CurrentCulture a specific culture even when a
                    // neutral name is passed; CurrentCulture governs how Convert later parses the
                    // numbers.
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(strCulture);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strCulture);
                }
            }
            catch
            {
                // Any failure here, such as an unknown culture name, restores both thread
                // cultures.
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = oldCurrentUICulture;
            }

            // This runs in every case, whether or not a culture was passed or failed.
            base.InitializeCulture();
        }

        #region Smyglistehåndtering

        /// <summary>
        /// Rows 0 to 9 each hold one table row, with column 0 as width, 1 as height and 2 as count,
        /// as written by InitializeSmyglistArray. Since ASP.NET creates a new page object per
        /// request, each request gets a fresh array.
        /// </summary>
        private string[,] arrSmyglist = new string[11, 4];

        /// <summary>
        /// Stores sVal at row nIndex, column nCol, or stores "0" when sVal is null or empty.
        /// </summary>
        public void SetSmyglistevalue(int nIndex, int nCol, string sVal)
        {
            if (!String.IsNullOrEmpty(sVal))
            {
                arrSmyglist[nIndex, nCol] = sVal;
            }
            else
            {
                arrSmyglist[nIndex, nCol] = "0";
            }

            // Hvis en av verdiene er 0, settes alle verdiene til 0
            bool blnSetNullNeeded = false;
            // The check runs only when the count column is written, because
            // InitializeSmyglistArray fills columns 0 and 1 for every row first; checking earlier,
            // while those cells were still null, would throw on Equals. Example: width "1.2",
            // height "" (stored as "0") and count "4" leave the row as 0,0,0. Only the exact text
            // "0" counts, so "0.0" keeps the row.
            if (nCol == 2)
            {
                for (int nc = 0; nc <= 2; nc++)
                {
                    if (arrSmyglist[nIndex, nc].Equals("0"))
                    {
                        blnSetNullNeeded = true;
                        break;
                    }
                }
                if (blnSetNullNeeded)
                {
                    arrSmyglist[nIndex, 0] = "0";
                    arrSmyglist[nIndex, 1] = "0";
                    arrSmyglist[nIndex, 2] = "0";
                }
            }
        }

        #endregion


        #region thermoCalc-kall 

        private thermocalc.ThermoCalculator InitializeThermoCalculator()
        {
            this.InitializeSmyglistArray();

            thermocalc.ThermoCalculator thermoCalc = new thermocalc.ThermoCalculator();

            thermoCalc.antallLopemeterVegg = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_Imv.Text)); //Antall lømetere lodrette vegger
            thermoCalc.antallUtvendigeHjorner = Convert.ToInt32(common.MathHelper.ReplaceComma(txt_ant_hj.Text)); //Antall utvendige hjørner
            thermoCalc.antallInnvendigeHjorner = Convert.ToInt32(common.MathHelper.ReplaceComma(txt_ant_innhj.Text)); //Antall innvendige hjørner
            thermoCalc.antallFrittstaaendeVegger = Convert.ToInt32(common.MathHelper.ReplaceComma(txt_ant_fev.Text)); //Antall frittstående vegger
            thermoCalc.hoydeMedStdBlokk = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_hpg.Text));  //Høyde på vegger med standard blokk
            thermoCalc.antallMeterHalvblokk = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_halvblokk.Text)); //Antall meter med halvblokk
            thermoCalc.antallMeterUblokk = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_Ubl.Text)); //Antall meter med u-blokk
            thermoCalc.antallM2PussetVegg = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_mPuss.Text)); //Antall m2 med pussede vegger
            thermoCalc.antallM2VeggMedTetningsmembran = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_mEl.Text)); //Antall m2 med ekstra tetting 
            thermoCalc.antallHjornerHalvblokk = Convert.ToInt32(common.MathHelper.ReplaceComma(txt_ant_hj12bl.Text)); //Antall hjørner med halvblokk
            thermoCalc.antallHjornerUBlokk = Convert.ToInt32(common.MathHelper.ReplaceComma(txt_ant_hjUbl.Text)); //Antall hjørner med u-blokk
            thermoCalc.antallMeterSaal = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_Sal.Text)); //Antall meter med sålemur
            thermoCalc.arealGulvisolasjon = Convert.ToDouble(common.MathHelper.ReplaceComma(txt_Gareal.Text)); //Areal på gulvisolasjon
            // The calculator receives a reference to this page's array, not a copy, so both see
            // the same cells.
            thermoCalc.arrSmyglist = this.arrSmyglist;

            return thermoCalc;
        }

        /// <summary>
        /// Column order matters: all widths, then all heights, then all counts, so the zeroing
        /// check in SetSmyglistevalue on column 2 finds columns 0 and 1 already filled. Values pass
        /// through ReplaceComma and are stored as text; nothing is parsed here.
        /// </summary>
        private void InitializeSmyglistArray()
        {
            this.SetSmyglistevalue(0, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br1.Text));
            this.SetSmyglistevalue(1, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br2.Text));
            this.SetSmyglistevalue(2, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br3.Text));
            this.SetSmyglistevalue(3, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br4.Text));
            this.SetSmyglistevalue(4, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br5.Text));
            this.SetSmyglistevalue(5, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br6.Text));
            this.SetSmyglistevalue(6, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br7.Text));
            this.SetSmyglistevalue(7, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br8.Text));
            this.SetSmyglistevalue(8, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br9.Text));
            this.SetSmyglistevalue(9, 0, common.MathHelper.ReplaceComma(this.txt_smyg_br10.Text));
            this.SetSmyglistevalue(0, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy1.Text));
            this.SetSmyglistevalue(1, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy2.Text));
            this.SetSmyglistevalue(2, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy3.Text));
            this.SetSmyglistevalue(3, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy4.Text));
            this.SetSmyglistevalue(4, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy5.Text));
            this.SetSmyglistevalue(5, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy6.Text));
            this.SetSmyglistevalue(6, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy7.Text));
            this.SetSmyglistevalue(7, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy8.Text));
            this.SetSmyglistevalue(8, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy9.Text));
            this.SetSmyglistevalue(9, 1, common.MathHelper.ReplaceComma(this.txt_smyg_hoy10.Text));
            this.SetSmyglistevalue(0, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant1.Text));
            this.SetSmyglistevalue(1, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant2.Text));
            this.SetSmyglistevalue(2, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant3.Text));
            this.SetSmyglistevalue(3, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant4.Text));
            this.SetSmyglistevalue(4, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant5.Text));
            this.SetSmyglistevalue(5, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant6.Text));
            this.SetSmyglistevalue(6, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant7.Text));
            this.SetSmyglistevalue(7, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant8.Text));
            this.SetSmyglistevalue(8, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant9.Text));
            this.SetSmyglistevalue(9, 2, common.MathHelper.ReplaceComma(this.txt_smyg_ant10.Text));
        }

        /// <summary>
        /// Builds the inputs, runs the calculation, stores the state for the email path, then
        /// replaces the page output with the result HTML.
        /// </summary>
        protected void btnBeregn_Click(object sender, EventArgs e)
        {
            //Prepareringer
            thermocalc.ThermoCalculator thermoCalc = this.InitializeThermoCalculator();
            pelmetroData.Customer customer = this.GetCustomerFromForm();

            //Kall
            thermocalc.ThermoCalculatorResult thermoCalculatorResult = thermoCalc.CalculateThermomur();

            //Hent data som trenger presentasjon
            this.SaveDataToSession(thermoCalc, customer, thermoCalculatorResult);
            //Lage html for skjema med svar på beregninger
            string str = thermocalc.ThermoCalculatorResultFormatter.SkrivUtSvarSkjema(thermoCalc, thermoCalculatorResult, customer, this.ShowPrices, false, "");

            // Clear drops any output buffered so far and End stops the request, so only the
            // formatter's HTML reaches the browser and the page's own markup is never rendered.
            Response.Clear();
            Response.Write(str);
            Response.End();
        }

        /// <summary>
        /// This overwrites any earlier calculation in the session, so a later email uses the most
        /// recent one.
        /// </summary>
        private void SaveDataToSession(thermocalc.ThermoCalculator thermoCalc, pelmetroData.Customer customer, thermocalc.ThermoCalculatorResult thermoCalculatorResult)
        {
            Session[THERMOCALC] = thermoCalc;
            Session[CUSTOMER] = customer;
            Session[THERMOCALCRESULT] = thermoCalculatorResult;
        }
        #endregion

        #region SendEmail

        /// <summary>
        /// Rebuilds the result from Session, mails it to the posted address, then shows the same
        /// result with a green or red status line.
        /// </summary>
        private void SendEmail()
        {
            string toAddress = Request.Form["email"];
            // The mailed body always omits prices, whatever the query string says; the on-screen
            // copy below uses ShowPrices.
            string htmlBody = thermocalc.ThermoCalculatorResultFormatter.SkrivUtSvarSkjema(this.ThermoCalc, this.ThermoCalcResult, this.Customer, false, true,"");

            // The address, like any exception message below, is HTML-encoded before it goes into
            // the markup.
            String htmlAnswer = "<span style=\"color:green\" > Email sendt til " + System.Web.HttpUtility.HtmlEncode(toAddress) + " </span>";
            try
            {
                common.EmailSender.SendEmail("no-reply@pelmetro.example", toAddress, "Resultat fra Pelmetro ThermoCalc", htmlBody);
            }
            catch (Exception ex)
            {
                // Any exception from the sender replaces the green confirmation with a red line
                // that carries the exception message.
                htmlAnswer = "<span style=\"color:red\" > Kunne ikke sende epost. Feilmelding: " + System.Web.HttpUtility.HtmlEncode(ex.Message);
                htmlAnswer += " </span>";
            }
            // If no calculation was stored earlier in this session, the null values from the
            // getters go to the formatter unchanged.
            string str = thermocalc.ThermoCalculatorResultFormatter.SkrivUtSvarSkjema(this.ThermoCalc, this.ThermoCalcResult, this.Customer, this.ShowPrices, false, htmlAnswer);

            Response.Clear();
            Response.Write(str);
            Response.End();

        }

        #endregion

        #region till HTML
        /// <summary>
        /// Copies the text box values as typed, with no trimming or checks; the result is stored in
        /// Session along with the calculation.
        /// </summary>
        private pelmetroData.Customer GetCustomerFromForm()
        {
            pelmetroData.Customer customer = new pelmetroData.Customer();
            customer.Name = this.txtNavn.Text;
            customer.Address = this.txtAdresse.Text;
            customer.PostAddress = this.txtPoststed.Text;
            customer.Email = this.txtEpost.Text;
            customer.MobilePhone = this.txtTelefonMobil.Text;
            customer.Telefax = this.txtTelefaks.Text;
            customer.YourReference = this.txtDeresRef.Text;
            customer.Project = this.txtProsjekt.Text;
            return customer;
        }

     #endregion
    }
}
