/*
 * Wraps the ASP.NET LoginName control, which shows the signed-in user's name, in a web part whose
 * CSS class is a personalized setting that can be edited through the property grid.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Login
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class LoginNameWP : WebPart
    {
        LoginName _LoginName = new LoginName();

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
            // Clearing first means that a rebuild does not place a second LoginName beside the
            // first.
            Controls.Clear();

            // A new control is built on every rebuild, and CssClass is copied into it at that
            // moment.
            _LoginName = new LoginName();
            _LoginName.CssClass = _CssClass;
            Controls.Add(_LoginName);
        }
    }
}
