/*
 * ASP.NET Web Forms page class whose load handler is empty, so loading it runs no server-side
 * logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.Configuration;
using System.Security.Cryptography;

namespace ThermoCalc2012
{
    public class PartnerLogin : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
