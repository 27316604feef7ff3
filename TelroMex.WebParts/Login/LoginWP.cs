/*
 * Wraps the standard Login control in a web part. CreateChildControls builds a fresh control,
 * gives it a fixed ID and the personalizable CssClass, and makes it the part's only child.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Configuration;

namespace TelroMex.WebParts.Login
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class LoginWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// The instance created here is replaced in CreateChildControls, so only the rebuilt
        /// control is ever added to the page.
        /// </summary>
        private System.Web.UI.WebControls.Login _Login = new System.Web.UI.WebControls.Login();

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
            // Clearing first stops a rebuild from leaving two sign-in forms in the part.
            Controls.Clear();

            _Login = new System.Web.UI.WebControls.Login();
            // The ID names the control's validation group, so that login parts on one page validate apart.
            _Login.ID = "Login";
            // CssClass is copied only while the children are built, so a later change takes effect
            // only once the child controls are rebuilt.
            _Login.CssClass = _CssClass;
            Controls.Add(_Login);
        }
    }
}
