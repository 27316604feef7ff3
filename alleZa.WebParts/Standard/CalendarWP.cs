/*
 * Places an ASP.NET Calendar in a web part. Its personalized CssClass can be set in the property
 * grid and is copied onto a newly created Calendar whenever child controls are built, after the
 * collection is cleared.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Standard
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class CalendarWP : WebPart
    {
        Calendar _Calendar;

        private string _CssClass = "";
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDisplayName("CssClass")]
        [WebDescription("Enter style class name")]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        protected override void CreateChildControls()
        {

            Controls.Clear();

            // The Calendar is recreated on each rebuild, so the field always refers to the
            // instance that is currently in the tree.
            _Calendar = new Calendar();
            _Calendar.CssClass = _CssClass;
            Controls.Add(_Calendar);
        }
    }
}
