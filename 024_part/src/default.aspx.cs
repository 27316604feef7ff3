using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using alleZa.Business;
using alleZa.Business.Manager;

public partial class Default : System.Web.UI.Page
{
    /// <summary>
    /// Every request to this page leaves through a redirect, so no markup from the page is
    /// rendered.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Site lookup uses only the host name, so port and path do not affect which site is
        // chosen.
        Response.Redirect(Site.GetBySiteHost(Request.Url.Host).WelcomePagePath);
    }

}
