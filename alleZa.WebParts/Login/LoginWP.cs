/*
 * Hosts the ASP.NET Login form in a web part. The personalized CssClass is its only setting and is
 * applied to a new Login control each time child controls are created.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Login
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class LoginWP : WebPart
    {
        /// <summary>
        /// The name is fully qualified because a bare Login here would resolve to the enclosing
        /// alleZa.WebParts.Login namespace, not to the control type.
        /// </summary>
        System.Web.UI.WebControls.Login _Login = new System.Web.UI.WebControls.Login();

        private string _CssClass = "";
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDescription("")]
        [WebDisplayName("CssClass")]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();

            _Login = new System.Web.UI.WebControls.Login();
            _Login.CssClass = _CssClass;
            Controls.Add(_Login);
        }
    }
}
