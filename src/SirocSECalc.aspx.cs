/*
 * Web page for the SirocSE calculation. On a first request it fills the Län dropdown from
 * Sverige_len.xml, then fills the kommun list for the selected Län, and each dropdown change
 * refills or rechecks the dependent controls. The calculate button checks that Län, kommun,
 * Jordart and LH are not on the "-1" placeholder. It then gathers the page inputs plus three
 * kommun values from the XML, runs the SirocSECalculators steps in order, stores the combined
 * SirocSEParams in session and writes the formatted HTML as the whole response. A later post
 * carrying an "email" form field skips all other handling, mails the stored result and rewrites
 * the page with a status message.
 */
using System;
using System.Xml.XPath;
using System.Web.UI.WebControls;
using ThermoCalc2012.Data;
using ThermoCalc2012.SirocSE;
using ThermoCalc2012.Common;

namespace ThermoCalc2012
{
  public class SirocSECalc : System.Web.UI.Page
  {
    #region IDE stuff

    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.Label Label5;
    protected System.Web.UI.WebControls.Label Label6;
    protected System.Web.UI.WebControls.Label Label7;
    protected System.Web.UI.WebControls.Label Label8;
    protected System.Web.UI.WebControls.Label Label9;
    protected System.Web.UI.WebControls.TextBox txtOmkrets;
    protected System.Web.UI.WebControls.TextBox txtUtvHjorner;
    protected System.Web.UI.WebControls.TextBox txtInnvHjorner;
    protected System.Web.UI.WebControls.TextBox txtAreal;
    protected System.Web.UI.WebControls.Image ImgChoice;
    protected System.Web.UI.WebControls.TextBox txtNavn;
    protected System.Web.UI.WebControls.TextBox txtEpost;
    protected System.Web.UI.WebControls.TextBox txtAdresse;
    protected System.Web.UI.WebControls.TextBox txtPoststed;
    protected System.Web.UI.WebControls.TextBox txtTelefonMobil;
    protected System.Web.UI.WebControls.TextBox txtTelefaks;
    protected System.Web.UI.WebControls.TextBox txtAdresseTomt;
    protected System.Web.UI.WebControls.Button btnBeregn;
    protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValAreal;
    protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValUtvHjorner;
    protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValInnvHjorner;
    protected System.Web.UI.WebControls.RangeValidator RangeValOmkrets;
    protected System.Web.UI.WebControls.RangeValidator RangeValUtvHjorner;
    protected System.Web.UI.WebControls.RangeValidator RangeValInnvHjorner;
    protected System.Web.UI.WebControls.RangeValidator RangeValAreal;
    protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValOmkrets;
    protected System.Web.UI.WebControls.DropDownList ddl_LH;
    protected System.Web.UI.WebControls.DropDownList ddl_Len;
    protected System.Web.UI.WebControls.DropDownList ddl_kommun;
    protected System.Web.UI.WebControls.DropDownList ddl_Jordart;
    protected System.Web.UI.WebControls.CustomValidator CusValLen;
    protected System.Web.UI.WebControls.CustomValidator CusValKommun;
    protected System.Web.UI.WebControls.CustomValidator CusValJordart;
    protected Label lblLen;
    protected Label lblKommun;
    protected Label lblJordArt;
    protected Label lblLH;
		
    #endregion

    /// <summary>
    /// Path, document, navigator and iterator are shared fields that each loader overwrites; every
    /// loader reads Sverige_len.xml from disk again rather than reusing a document already loaded.
    /// </summary>
    private string strPath;
    private XPathDocument myXPathDocument;
    private XPathNavigator myXPathNavigator;
    private XPathNodeIterator myXPathNodeIterator;
    /// <summary>
    /// Session key under which the last calculation's SirocSEParams is kept between the calculate
    /// post and a later email post.
    /// </summary>
    private const string SIROCSEPARAMS = "SIROCSEPARAMS";

    /// <summary>
    /// Returns null when the session has no entry under the key or holds another type there, so
    /// SendEmail renders whatever the last calculation in this session stored.
    /// </summary>
    public SirocSEParams SirocSEParams
    {
      get { return this.Session[SIROCSEPARAMS] as SirocSEParams; }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
      // An email post is handled first; SendEmail ends the response, so control events of the same
      // request do not run afterwards.
      if (!string.IsNullOrEmpty(this.Request.Form["email"]))
      {
        this.SendEmail();
      }
      else if (!this.IsPostBack)
      {
        // Only a first request fills the lists; later posts rely on the items already on the
        // controls.
        this.LesInnXML_Len();
      }
    }

    private Customer ReadCustomerInfo()
    {
      var customer = new Customer();
      customer.Name = this.txtNavn.Text;
      customer.Email = this.txtEpost.Text;
      customer.Address = this.txtAdresse.Text;
      customer.PostAddress = this.txtPoststed.Text;
      customer.MobilePhone = this.txtTelefonMobil.Text;
      customer.Telefax = this.txtTelefaks.Text;
      return customer;
    }

    /// <summary>
    /// The text boxes and LH are converted to numbers through the string extensions, while the
    /// Jordart, kommun and Län selections and the site address pass through as strings.
    /// </summary>
    private SirocSECalcInput ReadSirocInput()
    {
      var sirocInput = new SirocSECalcInput();
      sirocInput.LH = this.ddl_LH.SelectedValue.ToIntOrZero();
      sirocInput.Om = this.txtOmkrets.Text.ToDoubleOrZero();
      sirocInput.YH = this.txtUtvHjorner.Text.ToDoubleOrZero();
      sirocInput.IH = this.txtInnvHjorner.Text.ToDoubleOrZero();
      sirocInput.a = this.txtAreal.Text.ToDoubleOrZero();
      sirocInput.JO = this.ddl_Jordart.SelectedValue;
      sirocInput.KO = this.ddl_kommun.SelectedValue;
      sirocInput.LA = this.ddl_Len.SelectedValue;
      sirocInput.AdrBygg = this.txtAdresseTomt.Text;
      return sirocInput;
    }

    /// <summary>
    /// Wraps a value as an XPath string literal so that names containing quotes can be put into the
    /// queries. Null becomes the empty literal, O'Neil becomes "O'Neil" in double quotes, and plain
    /// text is wrapped in single quotes.
    /// </summary>
    private static string ToXPathLiteral(string value)
    {
      if (value == null)
      {
        return "''";
      }

      if (!value.Contains("'"))
      {
        return "'" + value + "'";
      }

      if (!value.Contains("\""))
      {
        return "\"" + value + "\"";
      }

      // When both kinds of quote are present, the value is split at each apostrophe and rejoined
      // with concat, so a'b"c becomes concat('a', "'", 'b"c').
      return "concat('" + value.Replace("'", "', \"'\", '") + "')";
    }

    private void LesInnXML_Len() 
    {
      this.strPath = this.Server.MapPath("Sverige_len.xml");
      this.myXPathDocument = new XPathDocument(this.strPath);
      this.myXPathNavigator = this.myXPathDocument.CreateNavigator();
      // Each Län element's text becomes one dropdown item; these texts are later matched against
      // the name attribute of Len, so the two must agree.
      this.myXPathNodeIterator = this.myXPathNavigator.Select("//Len/Län");

      while (this.myXPathNodeIterator.MoveNext())
      {
        this.ddl_Len.Items.Add(this.myXPathNodeIterator.Current.Value);
      }

      // After the adds, SelectedItem is the first Län, so the kommun list is filled for it; the
      // file must hold at least one Län, or SelectedItem is null here.
      this.LesInnXML_Kommun(this.ddl_Len.SelectedItem.Text);
    }

    private void LesInnXML_Kommun(string sLen)
    {
      XPathNavigator navigator = null;
      XPathNodeIterator nodeIterator = null;

      this.strPath = this.Server.MapPath("Sverige_len.xml");
      this.myXPathDocument = new XPathDocument(this.strPath);
      navigator = this.myXPathDocument.CreateNavigator();
      // Selects kommun names under the Len whose name attribute equals the chosen Län; an unknown
      // Län gives an empty iterator, and only the placeholder remains.
      nodeIterator = navigator.Select(
        "//Len[@name=" + ToXPathLiteral(sLen) + "]/kommun/navn");
      this.ddl_kommun.Items.Clear();

      // The "-1" placeholder goes first, so a freshly refilled list sits on it, and the checks in
      // LesInnXML_variabler and btnBeregn_Click1 show lblKommun until a real kommun is picked.
      var listItem = new ListItem();
      listItem.Value = "-1";
      listItem.Text = "Velg kommun";
      this.ddl_kommun.Items.Add(listItem);

      while (nodeIterator.MoveNext()) 
      {
        this.ddl_kommun.Items.Add(nodeIterator.Current.Value);
      }

      // Called for its label updates; the returned values are discarded here, and on a first
      // request it returns at once.
      this.LesInnXML_variabler();
    }

    /// <summary>
    /// All three custom validators accept every value; the placeholder checks are done by the label
    /// logic in the handlers instead.
    /// </summary>
    public void CustomValidate_Len(Object Sender, ServerValidateEventArgs args) 
    {
      args.IsValid = true;
    }

    public void CustomValidate_Kommun(Object Sender, ServerValidateEventArgs args) 
    {
      args.IsValid = true;
    }

    public void CustomValidate_JordArt(Object Sender, ServerValidateEventArgs args) 
    {
      args.IsValid = true;
    }

    protected void ddl_Len_SelectedIndexChanged(object sender, System.EventArgs e) 
    {
      // Fyll opp ddl_kommun, basert på valg i ddl_len
      this.LesInnXML_Kommun(this.ddl_Len.SelectedItem.Text);
    }

    protected void ddl_kommun_SelectedIndexChanged(object sender, System.EventArgs e) 
    {
      this.LesInnXML_variabler();
    }

    /// <summary>
    /// Updates the four error labels. When kommun, LH and Jordart are all chosen, it reads Bmm, bm
    /// and tmm of the selected kommun into a JackofoamSECalcInputs. It returns null on a first
    /// request or when any of those three is on "-1".
    /// </summary>
    private JackofoamSECalcInputs LesInnXML_variabler()
    {
      if (!this.IsPostBack)
      {
        return null;
      }

      var ErFeil = false;

      if (this.ddl_Len.SelectedItem.Value == "-1")
      {
        this.lblLen.Visible = true;
      }
      else
      {
        this.lblLen.Visible = false;
      }

      if (this.ddl_kommun.SelectedItem.Value == "-1")
      {
        this.lblKommun.Visible = true;
        ErFeil = true;
      }
      else
      {
        this.lblKommun.Visible = false;
      }

      if (this.ddl_LH.SelectedItem.Value == "-1")
      {
        this.lblLH.Visible = true;
        ErFeil = true;
      }
      else
      {
        this.lblLH.Visible = false;
      }

      if (this.ddl_Jordart.SelectedItem.Value == "-1")
      {
        this.lblJordArt.Visible = true;
        ErFeil = true;
      }
      else
      {
        this.lblJordArt.Visible = false;
      }

      if (ErFeil)
      {
        return null;
      }

      XPathNavigator navigator = null;
      XPathNodeIterator nodeIterator = null;

      this.strPath = this.Server.MapPath("Sverige_len.xml");
      this.myXPathDocument = new XPathDocument(this.strPath);
      navigator = this.myXPathDocument.CreateNavigator();

      double JF200Br = 0;
      double JF200t = 0;
      double JF200b = 0;

      // The kommun text is quoted once and reused; if several Len share a kommun name, the first
      // match in document order supplies all three values.
      var kommunLiteral = ToXPathLiteral(this.ddl_kommun.SelectedItem.Text);

      nodeIterator = navigator.Select(
        "//kommun[navn=" + kommunLiteral + "]/Bmm");
      nodeIterator.MoveNext();
      JF200Br = System.Convert.ToDouble(nodeIterator.Current.InnerXml);
      nodeIterator = navigator.Select("//kommun[navn=" + kommunLiteral + "]/bm");
      nodeIterator.MoveNext();
      JF200b = System.Convert.ToDouble(nodeIterator.Current.InnerXml);
      nodeIterator = navigator.Select("//kommun[navn=" + kommunLiteral + "]/tmm");
      nodeIterator.MoveNext();
      JF200t = System.Convert.ToDouble(nodeIterator.Current.InnerXml);

      var jackofoamInput = new JackofoamSECalcInputs();
      jackofoamInput.JF200t = JF200t;
      jackofoamInput.JF200b = JF200b;
      jackofoamInput.JF200Br = JF200Br;
      
      return jackofoamInput;
    }

    /// <summary>
    /// Only toggles lblJordArt; changing Jordart does not read the XML again.
    /// </summary>
    protected void ddl_Jordart_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (this.ddl_Jordart.SelectedItem.Value == "-1") {
        this.lblJordArt.Visible = true;
      }
      else {
        this.lblJordArt.Visible = false;
      }
    }

    /// <summary>
    /// Only toggles lblLH, in the same way as the Jordart handler.
    /// </summary>
    protected void ddl_LH_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (this.ddl_LH.SelectedItem.Value == "-1") {
        this.lblLH.Visible = true;
      }
      else {
        this.lblLH.Visible = false;
      }
    }

    /// <summary>
    /// Checks every dropdown before any calculation: each one left on "-1" shows its label, and any
    /// such choice returns, so the page is rendered normally with the labels visible.
    /// </summary>
    protected void btnBeregn_Click1(object sender, System.EventArgs e) {
      var ErFeil = false;

      if (this.ddl_Len.SelectedItem.Value != "-1")
      {
        this.lblLen.Visible = false;
      }
      else
      {
        this.lblLen.Visible = true;
        ErFeil = true;
      }

      if (this.ddl_kommun.SelectedItem.Value != "-1")
      {
        this.lblKommun.Visible = false;
      }
      else
      {
        this.lblKommun.Visible = true;
        ErFeil = true;
      }

      if (this.ddl_Jordart.SelectedItem.Value != "-1")
      {
        this.lblJordArt.Visible = false;
      }
      else
      {
        this.lblJordArt.Visible = true;
        ErFeil = true;
      }

      if (this.ddl_LH.SelectedItem.Value != "-1")
      {
        this.lblLH.Visible = false;
      }
      else
      {
        this.lblLH.Visible = true;
        ErFeil = true;
      }

      if (ErFeil)
      {
        return;
      }

      var sirocInput = this.ReadSirocInput();
      // Runs the label checks again and reloads the XML; since this is a postback and the checks
      // above passed, it returns values rather than null.
      var jackofoamInputs = this.LesInnXML_variabler();
      var customerInfo = this.ReadCustomerInfo();

      var sirocOutput = SirocSECalculators.CalculateSiroc(sirocInput);

      // CalculateSiroc must run first, because its IsoLag is written into sirocInput, which the
      // four later calculators receive.
      sirocInput.IsoLag = sirocOutput.IsoLag;

      var jackoporOutput = SirocSECalculators.CalculateJackopor(sirocInput);
      var uverdi = SirocSECalculators.CalculateUVerdi(sirocInput, jackoporOutput);
      var jackofoamOutput = SirocSECalculators.CalculateJackofoam(jackofoamInputs, sirocInput);
      var armeringOutput = SirocSECalculators.CalculateArmering(sirocInput);

      var formatter = new SirocSEResultFormatter();
      var parameters = new SirocSEParams(customerInfo, sirocOutput, jackoporOutput, 
        sirocInput, uverdi, jackofoamOutput, armeringOutput);

      // Stored before rendering so that a later email post can render the same result again from
      // session.
      this.SaveDataToSession(parameters);

      // SendEmail calls the same formatter with true to build the mailed body, and with false plus
      // a status message for the page.
      var svarStreng = formatter.SkrivUtSvarSkjema(parameters, false, "");

      this.Response.Clear();
      this.Response.Write(svarStreng);
      // Response.End stops the request, so the page's own markup is not appended after the result
      // HTML.
      this.Response.End();
    }

    private void SaveDataToSession(SirocSEParams parameters)
    {
      this.Session[SIROCSEPARAMS] = parameters;
    }

    private void SendEmail() {
      // The recipient is taken from the posted form field, not from txtEpost.
      string customerEmail = this.Request.Form["email"];

      var formatter = new SirocSEResultFormatter();

      var emailResult = formatter.SkrivUtSvarSkjema(this.SirocSEParams, true, "");
      // The success message is built before sending and is replaced if sending throws; the address
      // and any exception text are HTML-encoded before being placed in the markup.
      var message = "<span style=\"color:green\" > Email sendt til " + System.Web.HttpUtility.HtmlEncode(customerEmail) + " </span>";

      try
      {
        EmailSender.SendEmail("no-reply@mailer.example", customerEmail, "Resultat fra Pelmetro ThermoCalc", emailResult);
      }
      catch (Exception ex)
      {
        message = "<span style=\"color:red\" > Kunne ikke sende epost. Feilmelding: " + System.Web.HttpUtility.HtmlEncode(ex.Message);
        message += " </span>";
      }

      // Renders the stored result again, with the status message, as the whole response.
      var svarStreng = formatter.SkrivUtSvarSkjema(this.SirocSEParams, false, message);
      this.Response.Clear();
      this.Response.Write(svarStreng);
      this.Response.End();
    }
  }
}
