/*
 * Shows a standard ASP.NET Calendar control whose CSS class comes from a personalizable property
 * edited in the property grid.
 */
using System.Web;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TelroMex.WebParts.Standard
{
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class CalendarWP : WebPart
    {
        private Calendar _Calendar;

        #region Variables

        /// <summary>
        /// Empty by default, which leaves the calendar without a class.
        /// </summary>
        private string _CssClass = "";

        #endregion

        #region WebPart properties

        #region CssClass

        [WebBrowsable(true)]
        [WebDisplayName("CssClass")]
        [WebDescription("Enter style class name")]
        [Personalizable(true)]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Rebuilds the calendar on each call, clearing first so it is not added twice. The class
        /// is read here, so an edited CssClass appears once the controls are recreated.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            _Calendar = new Calendar();
            _Calendar.CssClass = _CssClass;

            this.Controls.Add(_Calendar);
        }
    }
}
