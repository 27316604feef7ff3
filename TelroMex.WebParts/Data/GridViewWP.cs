/*
 * Declares a data web part that has only an empty constructor and no properties or child controls
 * of its own. Its two hosting-permission attributes require callers and subclasses to hold at
 * least Minimal ASP.NET hosting permission.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Configuration;

namespace TelroMex.WebParts.Data
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class GridViewWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        public GridViewWP()
        {
        }
    }
}
