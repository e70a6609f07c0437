/*
 * Serves a web form for a Siroc calculation: on postback it reads measurements and contact details
 * from the controls, runs the Siroc and Jackopor calculators, keeps inputs and results in session
 * state, and writes the formatted answer as the whole response. A later request carrying an
 * "email" form field instead reuses those session values to mail the answer and redisplay it with
 * a status line. So a calculation postback must come first in the same session, or the
 * session-backed properties return null.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ThermoCalc2012.Common;
using ThermoCalc2012.Data;
using ThermoCalc2012.SirocDK;


namespace ThermoCalc2012
{
    public partial class SokkelelementCalc : System.Web.UI.Page
    {
        /// <summary>
        /// These session keys are shared by the properties below and SaveDataToSession, and
        /// renaming one stops an email request from reading back what an earlier request stored.
        /// </summary>
        private const string SIROCINPUT = "SIROCINPUT";
        private const string CUSTOMER = "SIROCDKCUSTOMER";
        private const string SIROCRESULT = "SIROCRESULT";
        private const string JACOPORCALCULATORRESULT = "JACOPORCALCULATORRESULT";

        /// <summary>
        /// Genbruges til at gemme og indlŠse fra session state.
        /// Herved kan brugerens indtastede vŠrdier bevares.
        /// </summary>
        public SirocCalculatorInput SirocCalculatorInput
        {
            get
            {
                // The as cast yields null when the key is missing, the session was reset, or
                // another type was stored under it.
                return Session[SIROCINPUT] as SirocCalculatorInput;
            }            
        }

        public SirocCalculatorResult SirocCalculatorResult
        {
            get
            {
                return Session[SIROCRESULT] as SirocCalculatorResult;
            }            
        }

        /// <summary>
        /// Genbruges til at gemme og indlŠse fra session state.
        /// Herved kan brugerens indtastede vŠrdier bevares.
        /// </summary>
        public Customer Customer
        {
            get
            {
                return Session[CUSTOMER] as Customer;
            }
        }

        public JackoporCalculatorResult JackoporCalculatorResult
        {
            get
            {
                return Session[JACOPORCALCULATORRESULT] as JackoporCalculatorResult;
            }
        }


        /// <summary>
        /// Tjekker om der skal sendes email, eller om siden skal
        /// generere et result til brugeren.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {            
            // This is checked before IsPostBack, so a request with a non-empty email field always
            // goes to SendEmail and never recalculates.
            if (!string.IsNullOrEmpty(Request.Form["email"]))
            {
                // Send email
                SendEmail();
            }                
            else if (IsPostBack)
            {                
                // Laver result til bruger 
                SirocCalculatorInput sirocInput = ReadSirocInput();
                Customer customer = ReadCustomerInfo();

                // Udregn 
                SirocCalculator calculator = new SirocCalculator();
                // Both calculators receive the same input object, and the Jackopor one reads only
                // area, perimeter, type and outside corners.
                SirocCalculatorResult sirocResult = calculator.CalculateSiroc(sirocInput);

                JackoporCalculator jackoporCalculator = new JackoporCalculator();
                JackoporCalculatorResult jackoporCalculatorResult = jackoporCalculator.CalculateJackopor(sirocInput);
                
                // The values are stored before rendering so that a later email request can rebuild
                // the same answer without the form values.
                SaveDataToSession(sirocInput, sirocResult, jackoporCalculatorResult, customer);

                SirocDKResultFormatter fmt = new SirocDKResultFormatter();
                string s = fmt.SkrivUtSvarSkjema(customer, sirocResult, jackoporCalculatorResult, sirocInput, false, "");


                // Clear discards any markup buffered so far and End stops the page, so the client
                // receives only the formatted string instead of the form.
                Response.Clear();
                Response.Write(s);
                Response.End();
            }
        }

        /// <summary>
        /// Udlęser vŠrdier fra websiden
        /// </summary>
        private SirocCalculatorInput ReadSirocInput()
        {
            SirocCalculatorInput sirocInput = new SirocCalculatorInput();

            sirocInput.SirocType = ddl_type_Siroc.SelectedValue;
            sirocInput.Omkrets = Convert.ToDouble(MathHelper.ReplaceComma(txtOmkrets.Text));
            sirocInput.UtvendigeHjorner = Convert.ToInt32(MathHelper.ReplaceComma(txtUtvHjorner.Text));
            sirocInput.InnvendigeHjorner = Convert.ToInt32(MathHelper.ReplaceComma(txtInnvHjorner.Text));
            sirocInput.Areal = Convert.ToDouble(MathHelper.ReplaceComma(txtAreal.Text));
            sirocInput.Tomt = txtAdresseTomt.Text;
            return sirocInput;
        }

        /// <summary>
        /// UdlŠser kontaktinfo vŠrdier fra websiden
        /// </summary>
        private Customer ReadCustomerInfo()
        {
            Customer customer = new Customer();
            customer.Name = txtNavn.Text;
            customer.Email = txtEpost.Text;
            customer.Address = txtAdresse.Text;
            customer.PostAddress = txtPoststed.Text;
            customer.MobilePhone = txtTelefonMobil.Text;
            customer.Telefax = txtTelefaks.Text;
            return customer;
        }

        private void SaveDataToSession(SirocCalculatorInput sirocInput,
            SirocCalculatorResult sirocResult,
            JackoporCalculatorResult jackoporCalculatorResult,
            Customer customer)
        {
            // Each calculation overwrites all four entries, so the session holds only the latest
            // run for SendEmail.
            Session[SIROCINPUT] = sirocInput;
            Session[CUSTOMER] = customer;
            Session[SIROCRESULT] = sirocResult;
            Session[JACOPORCALCULATORRESULT] = jackoporCalculatorResult;
        }

        // Sender mail med result til angivet adresse
        private void SendEmail()
        {
            // The address comes straight from the posted form field, not from the customer's
            // txtEpost value.
            string receiver = Request.Form["email"];
            

            // Laver result til bruger
            SirocDKResultFormatter fmt = new SirocDKResultFormatter();

            // This first rendering, with the flag set to true, becomes the mail body, and the
            // second call below uses false plus the status message for the page.
            string returnString = fmt.SkrivUtSvarSkjema(
                Customer,
                SirocCalculatorResult, 
                JackoporCalculatorResult,
                SirocCalculatorInput, 
                true, "");
            
            // Success is assumed until the send fails, and the receiver is HTML-encoded because it
            // is echoed into the page.
            string emailResult = "<span style=\"color:green\" > Email sendt til " + HttpUtility.HtmlEncode(receiver) + " </span>";

            try
            {
                EmailSender.SendEmail("no-reply@mailer.example", receiver, "Resultat fra Pelmetro ThermoCalc", returnString);
            }
            catch (Exception ex)
            {
                // This replaces the success line, the exception text is encoded too, and the
                // closing span is appended separately.
                emailResult = "<span style=\"color:red\" > Kunne ikke sende epost. Feilmelding: " + HttpUtility.HtmlEncode(ex.Message);
                emailResult += " </span>";
            }

            // If session state has expired, the Customer and result properties are null here and
            // are passed on as such.
            string s = fmt.SkrivUtSvarSkjema(Customer, SirocCalculatorResult, JackoporCalculatorResult, SirocCalculatorInput, false, emailResult);

            Response.Clear();
            Response.Write(s);
            Response.End();
        }

    }
}
