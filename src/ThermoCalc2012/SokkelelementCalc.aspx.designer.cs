namespace ThermoCalc2012
{
    public partial class SokkelelementCalc
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.DropDownList ddl_type_Siroc;
        protected System.Web.UI.WebControls.TextBox txtOmkrets;
        protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValOmkrets;
        protected System.Web.UI.WebControls.RangeValidator RangeValOmkrets;
        protected System.Web.UI.WebControls.TextBox txtUtvHjorner;
        protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValUtvHjorner;
        protected System.Web.UI.WebControls.RangeValidator RangeValUtvHjorner;
        protected System.Web.UI.WebControls.TextBox txtInnvHjorner;
        protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValInnvHjorner;
        protected System.Web.UI.WebControls.RangeValidator RangeValInnvHjorner;
        protected System.Web.UI.WebControls.TextBox txtAreal;
        protected System.Web.UI.WebControls.RequiredFieldValidator ReqFldValAreal;
        protected System.Web.UI.WebControls.RangeValidator RangeValAreal;
        protected System.Web.UI.WebControls.Image ImgChoice;
        protected System.Web.UI.WebControls.TextBox txtNavn;
        protected System.Web.UI.WebControls.TextBox txtEpost;
        protected System.Web.UI.WebControls.TextBox txtAdresse;
        protected System.Web.UI.WebControls.TextBox txtPoststed;
        protected System.Web.UI.WebControls.TextBox txtTelefonMobil;
        protected System.Web.UI.WebControls.TextBox txtTelefaks;
        protected System.Web.UI.WebControls.TextBox txtAdresseTomt;
        protected System.Web.UI.WebControls.Button Button1;
    }
}
