/*
 * Puts the ASP.NET PasswordRecovery control into a web part. The part carries a personalized,
 * property-grid-editable CssClass that is applied when the control is built.
 */
using System.Security.Permissions;

using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Login
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class PasswordRecoveryWP : WebPart
    {
        PasswordRecovery _PasswordRecovery = new PasswordRecovery();

        private string _CssClass = "";
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDisplayName("CssClass")]
        [WebDescription("")]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();

            // The control is recreated on each call after Controls.Clear, so the collection holds
            // exactly one PasswordRecovery, styled with the current CssClass.
            _PasswordRecovery = new PasswordRecovery();
            _PasswordRecovery.CssClass = _CssClass;
            Controls.Add(_PasswordRecovery);
        }
    }
}
