// Stand-in for AjaxControlToolkit, which no package registry serves: only the members the site calls.
// The extenders keep their settings; FilteredTextBoxExtender filters typing in the browser.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [Flags]
    public enum FilterTypes { Custom = 1, Numbers = 2, UppercaseLetters = 4, LowercaseLetters = 8 }

    public enum FilterModes { ValidChars = 1, InvalidChars = 2 }

    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        protected WebControl TargetControl
        {
            get { return NamingContainer.FindControl(TargetControlID) as WebControl; }
        }
    }

    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public FilterModes FilterMode { get; set; } = FilterModes.ValidChars;
        public string ValidChars { get; set; } = "";
        public string InvalidChars { get; set; } = "";

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string valid = ValidChars;
            if ((FilterType & FilterTypes.Numbers) != 0) valid += "0123456789";
            if ((FilterType & FilterTypes.UppercaseLetters) != 0) valid += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if ((FilterType & FilterTypes.LowercaseLetters) != 0) valid += "abcdefghijklmnopqrstuvwxyz";
            string test = FilterMode == FilterModes.InvalidChars
                ? "'" + InvalidChars.Replace("\\", "\\\\").Replace("'", "\\'") + "'.indexOf(c)<0"
                : "'" + valid.Replace("\\", "\\\\").Replace("'", "\\'") + "'.indexOf(c)>=0";
            TargetControl.Attributes["onkeypress"] = "var c=String.fromCharCode(event.which||event.keyCode);return event.which<32||" + test + ";";
        }
    }

    /// <summary>
    /// This stub renders nothing and shows no calendar, unlike AjaxControlToolkit's extender, which
    /// pops up a date picker for its target text box.
    /// </summary>
    public class CalendarExtender : ExtenderControlBase
    {
        public string PopupButtonID { get; set; }
    }
}
