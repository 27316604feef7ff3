/*
 * Sends every request for this page straight to the welcome page path that the site object
 * returns, rendering no content of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelroMex.Business;
using TelroMex.Business.Manager;

public partial class Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The one-argument Redirect also ends the response, so nothing after this call runs.
        Response.Redirect(TelroMex.Business.Manager.Site.Get().WelcomePagePath);
    }

}
