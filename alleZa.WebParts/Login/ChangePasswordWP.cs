/*
 * Wraps the built-in password change control in a web part. The CssClass setting is stored per
 * user and copied onto that control each time the child controls are built.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Login
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class ChangePasswordWP : WebPart
    {
        private ChangePassword _ChangePassword = new ChangePassword();

        private string _CssClass = "";
        [WebDisplayName("CssClass")]
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDescription("")]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            // A fresh control is created here so that the current CssClass value is applied on
            // each build. The instance made by the field initialiser is not the one added to the
            // part.
            _ChangePassword = new ChangePassword();
            _ChangePassword.CssClass = _CssClass;

            this.Controls.Add(_ChangePassword);
        }        
    }
}
