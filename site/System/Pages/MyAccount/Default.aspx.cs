/*
 * Declares the account page's title image and label, and exposes the request's profile and
 * application object, both read from Context; loading the page does nothing.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;
using System.Web.SessionState;

public partial class System_Pages_MyAccount_Default : System.Web.UI.Page, IRequiresSessionState
{
    protected System.Web.UI.WebControls.Image img_Title;
    protected Label lab_Title;

    protected DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the configured profile type is not
        // DefaultProfile.
        get { return (DefaultProfile) this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        // Read through Context on each access, so it returns the current request's application
        // instance.
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
