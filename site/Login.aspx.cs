/*
 * Handles a login form: a button click checks the entered user name and password against the
 * configured membership provider. On success it issues a forms-authentication cookie and
 * redirects, and on failure it shows a localized failure message in the message control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Login : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected System_Controls_FieldTemplates_SinglelineText ucc_Username;
    protected System_Controls_FieldTemplates_PasswordText ucc_Password;
    protected Button btn_Login;
    protected System_Controls_FieldTemplates_MessageText ucc_Message;
    protected HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }
    protected System.Web.HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btn_Login_Click(object sender, EventArgs e)
    {
        if (Membership.ValidateUser(ucc_Username.Value.ToString(), ucc_Password.Value))
        {
            // Passing false makes the cookie session-only, so the login does not outlast the
            // browser session.
            FormsAuthentication.RedirectFromLoginPage(ucc_Username.Value.ToString(), false);
            // RedirectFromLoginPage sets the auth cookie and redirects to the return URL without
            // ending the response; without a return URL the administration's start page is next.
            if (Request.QueryString["ReturnUrl"] == null)
                Response.Redirect("~/System/Default.aspx");
        }
        else
        {
            // The same page is rendered again after the postback, showing this message instead of
            // redirecting.
            ucc_Message.Value = Resources.dcCommon.dc_LoginFailed;
        }
    }
}
