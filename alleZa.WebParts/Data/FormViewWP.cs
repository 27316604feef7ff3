/*
 * Declares a web part that adds nothing to WebPart and, like its siblings, demands Minimal hosting
 * permission from callers and from inheritors.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Data
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class FormViewWP : WebPart
    {
    }
}
