/*
 * Renders a personalizable iframe whose URL, border, CSS class, height and width are edited as web
 * part properties. The properties only store their values, and CreateChildControls reads them when
 * it builds the markup, so changes show once child controls are rebuilt. The whole iframe is
 * emitted as one Literal. The URL first passes _IsFrameUrlAllowed, and each text value is
 * HTML-attribute-encoded, while frameborder comes from _FrameBorderValue.
 */
using System;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelroMex.Business;
using TelroMex.Business.Model;
using System.Data.Entity;
namespace TelroMex.WebParts.Standard
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class PageViewWP : WebPart
    {
        private string _IFrameCssClass = "";

        [WebBrowsable(true)]
        [Personalizable(true)]
        [WebDescription("IFrame CssClass")]
        [WebDisplayName("IFrame CssClass")]
        public string IFrameCssClass
        {
            get { return _IFrameCssClass; }
            set { _IFrameCssClass = value; }
        }


        private string _PageUrl = "";
        /// <summary>
        /// Any string is stored as set; the scheme check happens only when the iframe markup is
        /// built.
        /// </summary>
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDescription("Enter page url")]
        [WebDisplayName("Page url")]
        public string PageUrl
        {
            get { return _PageUrl; }
            set { _PageUrl = value; }
        }

        private string _IFrameHeight = "";
        [Personalizable]
        [WebBrowsable(true)]
        [WebDescription("Height")]
        [WebDisplayName("Height")]
        public string IFrameHeight
        {
            get{return _IFrameHeight;}
            set { _IFrameHeight = value; }
        }
        private string _IFrameWidth = "";
        [Personalizable]
        [WebBrowsable(true)]
        [WebDescription("Width")]
        [WebDisplayName("Width")]
        public string IFrameWidth
        {
            get { return _IFrameWidth; }
            set { _IFrameWidth = value; }
        }
        private bool _FrameBorder = true;
        [WebBrowsable(true)]
        [Personalizable]
        [WebDescription("FrameBorder")]
        [WebDisplayName("FrameBorder")]
        public bool FrameBorder
        {
            get { return _FrameBorder; }
            set { _FrameBorder = value; }
        }

        private Literal _IFrame;
        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated call from adding a second iframe.
            this.Controls.Clear();
            _IFrame = new Literal();
            // A URL that fails the scheme check becomes an empty src, so the frame still renders
            // but loads nothing.
            string frameUrl = _IsFrameUrlAllowed(_PageUrl) ? _PageUrl : "";
            // Encoding each text value keeps a quote in the URL, class, height or width from
            // closing its attribute early; frameborder is only ever "1" or "0".
            _IFrame.Text = "<iframe src=\"" + HttpUtility.HtmlAttributeEncode(frameUrl) + "\" frameborder=\"" + _FrameBorderValue() + "\" class=\"" + HttpUtility.HtmlAttributeEncode(_IFrameCssClass) + "\" height=\"" + HttpUtility.HtmlAttributeEncode(_IFrameHeight) + "\" width=\"" + HttpUtility.HtmlAttributeEncode(_IFrameWidth) +"\"></iframe>";
            this.Controls.Add(_IFrame);
        }

        /// <summary>
        /// Accepts empty values and relative URLs, and accepts absolute URLs only when the scheme
        /// is http or https, compared case-insensitively.
        /// </summary>
        private static bool _IsFrameUrlAllowed(string url)
        {
            if (string.IsNullOrEmpty(url)) return true;
            int colon = url.IndexOf(':');
            // A colon that comes after a '/', '?' or '#' is not a scheme separator. For
            // "/a?x=b:c", '/' is at index 0, before the colon at index 6, so the URL counts as
            // relative and passes.
            if (colon < 0 || url.IndexOfAny(new[] { '/', '?', '#' }, 0, colon) >= 0) return true;
            // Trim lets "HTTP :..." count as http. For "javascript:x" the scheme is "javascript",
            // which matches neither allowed scheme.
            string scheme = url.Substring(0, colon).Trim();
            return string.Equals(scheme, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)
                || string.Equals(scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Maps the FrameBorder flag to the attribute string "1" or "0".
        /// </summary>
        private string _FrameBorderValue()
        {
            string result = "";
            if (_FrameBorder)
            {
                result = "1";
            }else
	        {
                result = "0";		 
            }
            return result;
        }
    }
}
