/*
 * Wraps the ASP.NET LoginStatus control, the log-in/log-out link, in a web part with a
 * personalized CSS class. CreateChildControls clears the collection and adds a newly built control
 * styled from CssClass.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Login
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class LoginStatusWP : WebPart
    {
        LoginStatus _LoginStatus = new LoginStatus();

        private string _CssClass = "";
        /// <summary>
        /// Personalizable stores the value per user by default, and WebBrowsable lets a
        /// PropertyGridEditorPart edit it under the name CssClass.
        /// </summary>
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

            _LoginStatus = new LoginStatus();
            _LoginStatus.CssClass = _CssClass;
            Controls.Add(_LoginStatus);

        }
    }
}
