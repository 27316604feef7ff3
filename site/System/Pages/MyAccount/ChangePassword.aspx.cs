using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class System_Pages_MyAccount_ChangePassword : System.Web.UI.Page
{
    #region - - - - - - Public Properties - - - - - -

    #region - - - - - - Profile Properties - - - - - -

    /// <summary>
    /// Return the typed user profile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        // Context.Profile is cast to DefaultProfile, so a profile of any other type throws here.
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    #endregion 

    /// <summary>
    /// Return the typed global application object.
    /// </summary>
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    #endregion
	
    #region - - - - - - Event Handlers - - - - - -

    /// <summary>
    /// Page Load
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Save Click
    /// </summary>
    protected void lib_Save_Click(object sender, EventArgs e)
    {
        // Nothing changes while the validators refuse the form (new password empty or not repeated).
        if (!Page.IsValid)
            return;

        // Get membership user
        MembershipUser membershipUser = Membership.GetUser(User.Identity.Name);

        // Only ChangePassword is guarded; GetUser is called before the try block.
        try
        {
            // ChangePassword returns false when the current password does not match or the new one
            // is rejected, so that path shows a retry message rather than an error.
            if (membershipUser.ChangePassword(ucc_CurrentPassword.Value,tb_Password_Value.Text))
            {
                ucc_Message.Value = "Password changed.";
            }
            else
            {
                ucc_Message.Value = "Password change failed. Please re-enter your values and try again.";
            }
        }
        catch (Exception excep)
        {
            // The exception text is HTML-encoded before being shown, so markup in the message is
            // displayed as text rather than rendered into the page.
            ucc_Message.Value = "An exception occurred: " + Server.HtmlEncode(excep.Message) + ". Please re-enter your values and try again.";
        }
    }
    #endregion
}
