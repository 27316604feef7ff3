/*
 * Embeds a Flash video player for one video file. CreateChildControls writes a single literal
 * holding an object tag with the same movie, size, flashvars and fullscreen values repeated on a
 * nested embed tag. The player movie comes from /Common/swf under the application path, and
 * FlashVars supplies a JSON config naming the clip from VideoUrl. All four settings are
 * personalizable and can be edited in the web part editor.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TelroMex.WebParts.Multimedia
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class VideoPlayerWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        private Literal _lit_Object;
        
        private string _VideoUrl = "";

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("VideoUrl")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Enter video file url.")]
        public string VideoUrl
        {
            get { return _VideoUrl; }
            set { _VideoUrl = value; }
        }

        /// <summary>
        /// The default 0 is written into the markup as is, giving width="0".
        /// </summary>
        private int _VideoWidth = 0;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Width (px)")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Width (px).")]
        public int VideoWidth
        {
            get { return _VideoWidth; }
            set { _VideoWidth = value; }
        }

        private int _VideoHeight = 0;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Height (px)")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Height (px).")]
        public int VideoHeight
        {
            get { return _VideoHeight; }
            set { _VideoHeight = value; }
        }

        /// <summary>
        /// Written through bool.ToString, so the markup carries "True" or "False" with a capital
        /// first letter.
        /// </summary>
        private bool _AllowFullScreen = false;


        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Allow FullScreen")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Allow FullScreen")]
        public bool AllowFullScreen
        {
            get { return _AllowFullScreen; }
            set { _AllowFullScreen = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();

            string _AppPath = HttpContext.Current.Request.ApplicationPath;
            // An application at the site root gives "", so the movie path becomes
            // "/Common/swf/..." rather than "//Common/swf/...".
            if (_AppPath == "/") { _AppPath = ""; }

            _lit_Object = new Literal();
            // The object id is the part's ID plus "_player", giving each player on a page its own
            // id.
            _lit_Object.Text = "<object id=\"" + this.ID + "_player\" classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" width=\"" + _VideoWidth + "\" height=\"" + _VideoHeight + "\">" +
	"<param name=\"movie\" value=\"" + _AppPath + "/Common/swf/flowplayer-3.2.5.swf\" />" +
	"<param name=\"flashvars\" value='" + FlashVars() + "' />" +
	"<param name=\"allowfullscreen\" value=\"" + _AllowFullScreen.ToString() + "\" />" +
	"<embed type=\"application/x-shockwave-flash\" width=\"" + _VideoWidth + "\" height=\"" + _VideoHeight + "\" src=\"" + _AppPath + "/Common/swf/flowplayer-3.2.5.swf\" " +
	"flashvars='" + FlashVars() + "' allowfullscreen=\"" + _AllowFullScreen.ToString() + "\" />" +
"</object>";
            Controls.Add(_lit_Object);
        }

        private string FlashVars()
        {
            // JavaScriptStringEncode with true quotes and escapes the URL. For "/v/a.flv" this
            // gives config={"clip":"/v/a.flv"}. HtmlAttributeEncode then turns the double quotes
            // into &quot;, so the value can sit inside the single-quoted flashvars attributes.
            string _Config = "config={\"clip\":" + HttpUtility.JavaScriptStringEncode(_VideoUrl, true) + "}";
            return HttpUtility.HtmlAttributeEncode(_Config);
        }

    }
}
