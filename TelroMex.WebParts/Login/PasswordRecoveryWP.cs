using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.Security;
using System.Text.RegularExpressions;

namespace TelroMex.WebParts.Login
{
    /// <summary>
    /// Web part wrapping the standard PasswordRecovery control with a per-user CSS class. It needs
    /// Minimal hosting trust.
    /// </summary>
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class PasswordRecoveryWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        private PasswordRecovery _PasswordRecovery = new PasswordRecovery();

        private string _CssClass = "";

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("CssClass")]
        [System.Web.UI.WebControls.WebParts.WebDescription("")]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated call from adding a second control.
            Controls.Clear();

            // A new control is built each time, so the latest saved CssClass is applied.
            _PasswordRecovery = new PasswordRecovery();
            // The ID names the control's validation group, so that login parts on one page validate apart.
            _PasswordRecovery.ID = "PasswordRecovery";
            _PasswordRecovery.CssClass = _CssClass;
            _PasswordRecovery.SendingMail += new MailMessageEventHandler(_PasswordRecovery_SendingMail);
            Controls.Add(_PasswordRecovery);
        }

        /// <summary>
        /// Request validation refuses a sign-in whose password holds "<" before a letter, "!", "/" or "?", or
        /// "&#", and Mono's generated passwords may: the password is reset until the mailed one can sign in.
        /// </summary>
        private void _PasswordRecovery_SendingMail(object sender, MailMessageEventArgs e)
        {
            Group password = Regex.Match(e.Message.Body, "Password: (.*)$").Groups[1];
            string newPassword = password.Value;
            while (Regex.IsMatch(newPassword, "<[a-zA-Z!/?]|&#"))
                newPassword = Membership.GetUser(_PasswordRecovery.UserName).ResetPassword();
            e.Message.Body = e.Message.Body.Substring(0, password.Index) + newPassword;
        }
    }
}
