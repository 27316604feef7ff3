/*
 * Embeds a Flash video player for a configured clip URL. Building child controls writes one
 * literal that holds an object element with a nested embed. Both point at a player file under the
 * application's Common/swf folder and pass the clip through a JSON-style flashvars config. The
 * size and full-screen settings are personalizable and written into both elements.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Multimedia
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class VideoPlayerWP : WebPart
    {
        private Literal _lit_Object;

        private string _VideoUrl = "";
        [Personalizable(true)]
        [WebDisplayName("VideoUrl")]
        [WebBrowsable(true)]
        [WebDescription("Enter video file url.")]
        public string VideoUrl
        {
            get { return _VideoUrl; }
            set { _VideoUrl = value; }
        }

        /// <summary>
        /// There is no initializer, so width and height are 0 until set, and the player is then
        /// written with zero size.
        /// </summary>
        private int _VideoWidth;
        [WebDescription("Width (px).")]
        [WebDisplayName("Width (px)")]
        [WebBrowsable(true)]
        [Personalizable]
        public int VideoWidth
        {
            get { return _VideoWidth; }
            set { _VideoWidth = value; }
        }

        private int _VideoHeight;
        [WebDescription("Height (px).")]
        [WebBrowsable(true)]
        [Personalizable]
        [WebDisplayName("Height (px)")]
        public int VideoHeight
        {
            get { return _VideoHeight; }
            set { _VideoHeight = value; }
        }

        private bool _AllowFullScreen = false;
        [Personalizable]
        [WebBrowsable(true)]
        [WebDescription("Allow FullScreen")]
        [WebDisplayName("Allow FullScreen")]
        public bool AllowFullScreen
        {
            get { return _AllowFullScreen; }
            set { _AllowFullScreen = value; }
        }

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            // The root application "/" becomes "" so the player path reads "/Common/swf/..." and
            // not "//Common/swf/...".
            string _AppPath = HttpContext.Current.Request.ApplicationPath;
            if (_AppPath == "/")
            {
                _AppPath = "";
            }

            // The URL is first escaped as a JavaScript string for the config, then HTML-encoded
            // because the config sits in a single-quoted attribute. The browser decodes the
            // attribute before the player reads the config, so the order matters.
            string _Clip = HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(_VideoUrl));

            _lit_Object = new Literal();
            // bool.ToString writes "True" or "False" into both allowfullscreen values, and the
            // width, height, clip and player path are repeated identically on object and embed.
            _lit_Object.Text = "<object id=\"" + this.ID + "_player\" classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" " +
                "width=\"" + _VideoWidth + "\" height=\"" + _VideoHeight + "\">" +
                "<param name=\"movie\" value=\"" + _AppPath + "/Common/swf/flowplayer-3.2.5.swf\" />" +
                "<param name=\"flashvars\" value='config={\"clip\":\"" + _Clip + "\"}' />" +
                "<param name=\"allowfullscreen\" value=\"" + _AllowFullScreen.ToString() + "\" />" +
                "<embed type=\"application/x-shockwave-flash\" width=\"" + _VideoWidth + "\" height=\"" + _VideoHeight + "\"" +
                " src=\"" + _AppPath + "/Common/swf/flowplayer-3.2.5.swf\" flashvars='config={\"clip\":\"" + _Clip + "\"}'" +
                    " allowfullscreen=\"" + _AllowFullScreen.ToString() + "\" /></object>";
            this.Controls.Add(_lit_Object);
        }
    }
}
