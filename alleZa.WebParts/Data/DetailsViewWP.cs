/*
 * Declares a web part with no members of its own; its two attributes demand Minimal ASP.NET
 * hosting permission from callers and from subclasses.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Data
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class DetailsViewWP : WebPart
    {
    }
}
