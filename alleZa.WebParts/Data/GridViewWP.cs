/*
 * Declares an empty web part that demands, and requires inheriting code to hold, minimal ASP.NET
 * hosting permission, and adds no controls or settings of its own.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Data
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class GridViewWP : WebPart
    {
        
    }
}
