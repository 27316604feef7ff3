/*
 * Redirects requests for this page to the welcome page path from the site record returned by the
 * business layer, doing so at PreInit, before the rest of the page lifecycle.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;
using TelroMex.Business.Manager;
using TelroMex.Business.Model;

public class _Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected DefaultProfile Profile
    {
        get
        {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
        TelroMex.Business.Model.Site site = TelroMex.Business.Manager.Site.Get();

        // The one-argument Redirect ends the response, so later page events such as Load never
        // run.
        Response.Redirect(site.WelcomePagePath);
    }
}
