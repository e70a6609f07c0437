/*
 * Code-behind for a page whose Page_Load does nothing; form1 is the page's server form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ThermoCalc2012
{
    public partial class Iframetester : System.Web.UI.Page
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
