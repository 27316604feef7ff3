/*
 * Renders a slideshow of the image files found in a site folder. Building child controls calls
 * ReturnImages, which maps the configured folder to disk. It emits one hidden, absolutely
 * positioned img per file whose extension is enabled, plus one empty tab link per image, then
 * appends a script that calls tabs and slideshow on the tab container and starts playback.
 * CorrectVirtualPath normalises the folder setting, and AppPath supplies the application prefix
 * for image URLs. Every setting is personalizable and browsable, so editors change them per user.
 */
using System;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO; // Used for file I/O.

namespace alleZa.WebParts.Multimedia
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class ImageRotatorWP : WebPart
    {
        private Literal _lit_Images;

        private string _FolderUrl = "";
        [WebDisplayName("FolderUrl")]
        [WebDescription("Enter folder relative path (~/FolderName).")]
        [WebBrowsable(true)]
        [Personalizable(true)]
        public string FolderUrl
        {
            get { return _FolderUrl; }
            set { _FolderUrl = value; }
        }

        /// <summary>
        /// Used both in the wrapping div's inline style and in each img's width attribute.
        /// </summary>
        private int _FrameWidth = 120;
        [Personalizable]
        [WebDisplayName("Width (px)")]
        [WebBrowsable(true)]
        [WebDescription("Width (px).")]
        public int FrameWidth
        {
            get { return _FrameWidth; }
            set { _FrameWidth = value; }
        }

        /// <summary>
        /// Used both in the wrapping div's inline style and in each img's height attribute.
        /// </summary>
        private int _FrameHeight = 200;
        [WebDisplayName("Height (px)")]
        [Personalizable]
        [WebDescription("Height (px).")]
        [WebBrowsable(true)]
        public int FrameHeight
        {
            get { return _FrameHeight; }
            set { _FrameHeight = value; }
        }

        /// <summary>
        /// Each Allow flag is compared against the lowercased extension without its dot, so only
        /// names ending exactly in .jpg match this one; .jpeg files are not included.
        /// </summary>
        private bool _AllowJPG = true;
        [WebBrowsable(true)]
        [Personalizable]
        [WebDescription("Show images with JPG extensions.")]
        [WebDisplayName("Allow JPG")]
        public bool AllowJPG
        {
            get { return _AllowJPG; }
            set { _AllowJPG = value; }
        }

        private bool _AllowGIF = true;
        [WebDisplayName("Allow GIF")]
        [Personalizable]
        [WebBrowsable(true)]
        [WebDescription("Show images with GIF extensions.")]
        public bool AllowGIF
        {
            get { return _AllowGIF; }
            set { _AllowGIF = value; }
        }

        private bool _AllowPNG = true;
        [WebBrowsable(true)]
        [WebDisplayName("Allow PNG")]
        [Personalizable]
        [WebDescription("Show images with PNG extensions.")]
        public bool AllowPNG
        {
            get { return _AllowPNG; }
            set { _AllowPNG = value; }
        }

        private bool _AllowBMP = true;
        [WebBrowsable(true)]
        [Personalizable]
        [WebDescription("Show images with BMP extensions.")]
        [WebDisplayName("Allow BMP")]
        public bool AllowBMP
        {
            get { return _AllowBMP; }
            set { _AllowBMP = value; }
        }

        /// <summary>
        /// The chosen name, lowercased, becomes the effect option in the generated script; for
        /// example, Slide gives 'slide'.
        /// </summary>
        public enum Effects
        {
            Fade,
            Slide,
            Horizontal
        }
        private Effects _EffectsType = Effects.Fade;
        [Personalizable]
        [WebBrowsable(true)]
        [WebDescription("Select effect.")]
        [WebDisplayName("Effects")]
        public Effects EffectsType
        {
            get { return _EffectsType; }
            set { _EffectsType = value; }
        }

        /// <summary>
        /// In seconds. The script appends three zeros to its text form to get milliseconds, so 3
        /// becomes 3000.
        /// </summary>
        private int _Interval = 3;
        [WebDisplayName("Interval")]
        [Personalizable]
        [WebBrowsable(true)]
        [WebDescription("Set SlideShow interval in seconds.")]
        public int Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated build from adding a second copy of the markup.
            this.Controls.Clear();

            _lit_Images = new Literal();
            _lit_Images.Text = ReturnImages();
            this.Controls.Add(_lit_Images);
        }

        private string ReturnImages()
        {
            // The part's ID is folded into both class names so that the script selects only this
            // part's containers when several rotators share a page.
            string _Images = "<div style=\"height:" + _FrameHeight + "px; width:" + FrameWidth + "px;\" class=\"ImageRotatorWP_Images_" + this.ID + "\">";
            // One empty link is appended here per image, giving the script one tab for each slide.
            // The container itself is hidden.
            string _ImageTabs = "<div style=\"display: none;\" class=\"ImageRotatorWP_Tabs_" + this.ID + "\">";
            string _JQuery = "";
            int _Counter = 0;

            // An empty setting skips both the folder scan and the script, leaving just two empty
            // divs.
            if (_FolderUrl != "")
            {
                string _RelativePath = CorrectVirtualPath(_FolderUrl);
                bool _FolderExists = false;
                // Any exception from mapping or probing the path is swallowed, and the folder is
                // then treated as missing.
                try
                {
                    // The tilde is put back after CorrectVirtualPath removed it, so "~/Images/"
                    // and "/Images" both become "~/Images" and map under the application root.
                    _FolderExists = new System.IO.DirectoryInfo(System.Web.HttpContext.Current.Server.MapPath("~" + _RelativePath)).Exists;
                }
                catch { }
                if (_FolderExists)
                {
                    DirectoryInfo _Folder = new DirectoryInfo(System.Web.HttpContext.Current.Server.MapPath("~" + _RelativePath));
                    // Slides follow the order in which GetFiles returns the files.
                    foreach (FileInfo _File in _Folder.GetFiles())
                    {
                        // Extension without the dot in lower case, e.g. "PHOTO.JPG" gives "jpg".
                        string _FileExt = _File.Extension.Length > 0 ? _File.Extension.Substring(1).ToLower() : "";
                        // && binds tighter than ||, so each flag gates only its own extension.
                        if (AllowBMP == true && _FileExt == "bmp"
                            || AllowJPG == true && _FileExt == "jpg"
                            || AllowPNG == true && _FileExt == "png"
                            || AllowGIF == true && _FileExt == "gif")
                        {
                            // For example, application "/site", folder "/Images" and file "a.jpg"
                            // give "/site/Images/a.jpg". That URL is HTML-encoded because it sits
                            // inside a quoted attribute.
                            _Images = _Images + "<img style=\"display: none; position: absolute;\" height='" + _FrameHeight + "px' width='" + _FrameWidth + "px' src='" + HttpUtility.HtmlEncode(AppPath() + _RelativePath + "/" + _File.Name) + "'>";
                            _ImageTabs = _ImageTabs + "<a href=\"#\"></a>";
                            _Counter = _Counter + 1;
                        }
                    }
                }
                // With no matching image, no script is emitted, so tabs is never called on an
                // empty container.
                if (_Counter > 0)
                    _JQuery = "<script type=\"text/javascript\">$(\".ImageRotatorWP_Tabs_" + this.ID + "\").tabs(\".ImageRotatorWP_Images_" + this.ID + " > img\", {effect: '" + _EffectsType.ToString().ToLower() + "',fadeOutSpeed: \"slow\",rotate: true}).slideshow({interval: " + _Interval.ToString() + "000});$(\".ImageRotatorWP_Tabs_" + this.ID + "\").data(\"slideshow\").play();</script>";
            }

            _Images = _Images + "</div>";
            _ImageTabs = _ImageTabs + "</div>";
            return _Images + _ImageTabs + _JQuery;
        }

        /// <summary>
        /// Strips one trailing "/" and one leading "~", e.g. "~/Images/" becomes "/Images". The
        /// input must not be empty; a value of just "/" (the site root) becomes "".
        /// </summary>
        private string CorrectVirtualPath(string _VirtualPath)
        {
            string _EndChar = _VirtualPath.Substring(_VirtualPath.Length - 1, 1);
            if (_EndChar == "/")
            {
                _VirtualPath = _VirtualPath.Substring(0, _VirtualPath.Length - 1);
            }
            // After a lone "/" loses its trailing slash, the string is empty, and Substring(0, 1)
            // would throw without this length check.
            string _StartChar = _VirtualPath.Length > 0 ? _VirtualPath.Substring(0, 1) : "";
            if (_StartChar == "~")
            {
                _VirtualPath = _VirtualPath.Substring(1, _VirtualPath.Length - 1);
            }
            return _VirtualPath;
        }

        /// <summary>
        /// The root application "/" becomes "" so that joining it with "/Images/a.jpg" does not
        /// produce a double slash.
        /// </summary>
        private string AppPath()
        {
            string _AppPath = HttpContext.Current.Request.ApplicationPath;
            if (_AppPath == "/")
            {
                _AppPath = "";
            }
            return _AppPath;
        }
    }
}
