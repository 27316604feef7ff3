/*
 * Shows another page inside the web part through an iframe. Its URL, CSS class, height, width and
 * border flag are personalized settings, editable in the property grid. CreateChildControls writes
 * them, attribute-encoded, into one Literal's markup, and the border flag becomes "1" or "0".
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Standard
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class PageViewWP : WebPart
    {
        private string _IFrameCssClass = "";
        [WebBrowsable(true)]
        [WebDisplayName("IFrame CssClass")]
        [WebDescription("IFrame CssClass")]
        [Personalizable(true)]
        public string IFrameCssClass
        {
            get { return _IFrameCssClass; }
            set { _IFrameCssClass = value; }
        }


        private string _PageUrl = "";
        [WebBrowsable(true)]
        [WebDisplayName("Page url")]
        [WebDescription("Enter page url")]
        [Personalizable(true)]
        public string PageUrl
        {
            get { return _PageUrl; }
            set { _PageUrl = value; }
        }

        /// <summary>
        /// Height and width are free text, so values such as 300 or 100% pass through after
        /// encoding; an empty value gives an empty attribute.
        /// </summary>
        private string _IFrameHeight = "";
        [WebBrowsable(true)]
        [WebDisplayName("Height")]
        [WebDescription("Height")]
        [Personalizable]
        public string IFrameHeight
        {
            get { return _IFrameHeight; }
            set { _IFrameHeight = value; }
        }

        private string _IFrameWidth = "";
        [WebBrowsable(true)]
        [WebDisplayName("Width")]
        [WebDescription("Width")]
        [Personalizable]
        public string IFrameWidth
        {
            get { return _IFrameWidth; }
            set { _IFrameWidth = value; }
        }

        /// <summary>
        /// The border defaults to on, which renders frameborder="1" until a user turns it off.
        /// </summary>
        private bool _FrameBorder = true;
        [WebBrowsable(true)]
        [WebDisplayName("FrameBorder")]
        [WebDescription("FrameBorder")]
        [Personalizable]
        public bool FrameBorder
        {
            get { return _FrameBorder; }
            set { _FrameBorder = value; }
        }

        Literal _IFrame;
        protected override void CreateChildControls()
        {
            Controls.Clear();

            // All settings are read at build time, and each string is attribute-encoded so that
            // quotes or ampersands in a value cannot break out of its attribute.
            _IFrame = new Literal();
            _IFrame.Text =
                "<iframe " +
                "src=\"" + HttpUtility.HtmlAttributeEncode(_PageUrl) + "\" " +
                "frameborder=\"" + _FrameBorderValue() + "\" " +
                "class=\"" + HttpUtility.HtmlAttributeEncode(_IFrameCssClass) + "\" " +
                "height=\"" + HttpUtility.HtmlAttributeEncode(_IFrameHeight) + "\" " +
                "width=\"" + HttpUtility.HtmlAttributeEncode(_IFrameWidth) + "\">" +
                "</iframe>";
            Controls.Add(_IFrame);
        }

        /// <summary>
        /// Maps the flag to the attribute value: true gives "1" and false gives "0".
        /// </summary>
        private string _FrameBorderValue()
        {
            string _result = "";
            if (_FrameBorder)
            {
                _result = "1";
            }
            else
            {
                _result = "0";
            }
            return _result;
        }
    }
}
