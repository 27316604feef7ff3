/*
 * Builds a slideshow of the image files in one folder as a single literal of HTML. ReturnImages
 * lists the folder's files and keeps those whose extension is allowed by the four Allow flags. It
 * emits a sized frame of hidden, absolutely positioned img tags, a hidden div with one empty
 * anchor per image, and, when at least one image was found, a script that starts a jQuery tabs
 * slideshow over them. CorrectVirtualPath and AppPath turn FolderUrl into a server path for
 * listing and a URL for each img src. CSS class names that end in the part's ID tie the frame, the
 * anchors and the script together.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

namespace TelroMex.WebParts.Multimedia
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class ImageRotatorWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// The chosen name is lowercased into the script's effect option: Fade becomes "fade",
        /// Slide "slide" and Horizontal "horizontal".
        /// </summary>
        public enum Effects
        {
            Fade,
            Slide,
            Horizontal
        }

        private string _FolderUrl = "";
        private Literal _lit_Images;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("FolderUrl")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Enter folder relative path (~/FolderName).")]
        public string FolderUrl
        {
            get { return _FolderUrl; }
            set { _FolderUrl = value; }
        }

        /// <summary>
        /// Used for the frame div's width and for the width attribute of every image, so every
        /// picture is stretched to the frame.
        /// </summary>
        private int _FrameWidth = 120;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Width (px)")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Width (px).")]
        public int FrameWidth
        {
            get { return _FrameWidth; }
            set { _FrameWidth = value; }
        }

        /// <summary>
        /// Used for the frame div's height and for the height attribute of every image.
        /// </summary>
        private int _FrameHeight = 200;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Height (px)")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Height (px).")]
        public int FrameHeight
        {
            get { return _FrameHeight; }
            set { _FrameHeight = value; }
        }

        private bool _AllowJPG = true;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Allow JPG")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Show images with JPG extensions.")]
        public bool AllowJPG
        {
            get { return _AllowJPG; }
            set { _AllowJPG = value; }
        }

        private bool _AllowGIF = true;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Allow GIF")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Show images with GIF extensions.")]
        public bool AllowGIF
        {
            get { return _AllowGIF; }
            set { _AllowGIF = value; }
        }

        private bool _AllowPNG = true;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Allow PNG")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Show images with PNG extensions.")]
        public bool AllowPNG
        {
            get { return _AllowPNG; }
            set { _AllowPNG = value; }
        }

        private bool _AllowBMP = true;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Allow BMP")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Show images with BMP extensions.")]
        public bool AllowBMP
        {
            get { return _AllowBMP; }
            set { _AllowBMP = value; }
        }

        private Effects _EffectsType = Effects.Fade;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Effects")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Select effect.")]
        public Effects EffectsType
        {
            get { return _EffectsType; }
            set { _EffectsType = value; }
        }

        /// <summary>
        /// Seconds, turned into milliseconds by appending "000" to the text, so 3 becomes 3000 in
        /// the script.
        /// </summary>
        private int _Interval = 3;

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable()]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Interval")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Set SlideShow interval in seconds.")]
        public int Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();

            _lit_Images = new Literal();
            // The whole rotator is one HTML string, so no server controls hold the individual
            // images.
            _lit_Images.Text = ReturnImages();
            Controls.Add(_lit_Images);
        }

        private string ReturnImages()
        {
            // The class suffix is the part's ID, which keeps two rotators on one page apart as
            // long as their IDs differ.
            string _Images = "<div style=\"height:" + _FrameHeight + "px; width:" + FrameWidth + "px;\" " +
                   "class=\"ImageRotatorWP_Images_" + this.ID + "\"" + 
                   ">";

            string _Tabs = "<div style=\"display: none;\" class=\"ImageRotatorWP_Tabs_" + this.ID + "\">";
            string _Effect = "";
            int _Count = 0;

            #region Image src

            // With no folder set, the result is an empty frame, an empty anchor div and no script.
            // This guard also keeps the empty string out of CorrectVirtualPath, whose first step
            // needs at least one character.
            if (_FolderUrl != "")
            {
                string _VirtualPath = CorrectVirtualPath(_FolderUrl);
                bool _Exist = false;

                // "~" plus the corrected path, e.g. "~/Pics", is mapped to disk. Any exception
                // from MapPath or DirectoryInfo leaves _Exist false, so a bad path yields an empty
                // frame.
                try { _Exist = (new DirectoryInfo(HttpContext.Current.Server.MapPath("~" + _VirtualPath)).Exists); }
                catch { ;}

                if (_Exist)
                {
                    DirectoryInfo _DirectoryInfo = new DirectoryInfo(HttpContext.Current.Server.MapPath("~" + _VirtualPath));

                    // Only files directly in the folder are listed, not subfolders. They appear in
                    // the order GetFiles returns, which is not guaranteed to be sorted.
                    FileInfo[] _FilesInfo = _DirectoryInfo.GetFiles();

                    for (int _FileIndex = 0; _FileIndex < _FilesInfo.Length; _FileIndex++)
                    {
                        FileInfo _FileInfo = _FilesInfo[_FileIndex];
                        // Matching ignores case, so "photo.JPG" is shown; other spellings such as
                        // "photo.jpeg" are skipped.
                        string _Extension = _FileInfo.Extension.Length > 0 ? _FileInfo.Extension.Substring(1).ToLower() : "";

                        if ((AllowBMP && _Extension == "bmp") || (AllowJPG && _Extension == "jpg") || (AllowPNG && _Extension == "png") || (AllowGIF && _Extension == "gif"))
                        {
                            // Images start hidden, and the script shows them in turn. For an
                            // application at "/site" and FolderUrl "~/Pics/", the src is
                            // "/site/Pics/a.jpg", attribute-encoded so quotes in a file name
                            // cannot end the attribute.
                            _Images += "<img style=\"display: none; position: absolute;\" height='" + _FrameHeight + "px' width='" + _FrameWidth + "px' " +
                            "src='" + HttpUtility.HtmlAttributeEncode(AppPath() + _VirtualPath + "/" + _FileInfo.Name) + "'>";
                            // One anchor is added per image, so the two lists stay the same length
                            // for the tabs call, which pairs them by position.
                            _Tabs += "<a href=\"#\"></a>";
                            _Count++;

                            
                        }
                    }
                }

                // With no matching file, no script is written, and the frame and anchor divs stay
                // empty.
                if (_Count > 0) 
                {
                    // The script expects jQuery with tabs and slideshow plugins on the page. It
                    // binds the anchors to the images in this part's frame, then starts playback
                    // at once through the slideshow object stored in the anchors' data.
                    _Effect = "<script type=\"text/javascript\">" +
                    "$(\".ImageRotatorWP_Tabs_" + this.ID + "\")" +
                    ".tabs(\".ImageRotatorWP_Images_" + this.ID + " > img\", " +
                    "{effect: '" + _EffectsType.ToString().ToLower() + "',fadeOutSpeed: \"slow\",rotate: true}).slideshow({interval: " + _Interval.ToString() + "000});$(\".ImageRotatorWP_Tabs_" + this.ID + "\")" +
                    ".data(\"slideshow\").play();</script>";
                
                }

                #endregion

                
            }
            // The closing tags are added on every path, so the output is always two complete divs.
            _Images += "</div>";
            _Tabs += "</div>";
            return _Images + _Tabs + _Effect;
        }

        /// <summary>
        /// Expects a non-empty "~/Folder" path. It strips one trailing slash, then a leading tilde:
        /// "~/Pics/" becomes "/Pics", and "/" (the site root) becomes "".
        /// </summary>
        private string CorrectVirtualPath(string _VirtualPath) 
        {
            string _LastSymbol = _VirtualPath.Substring(_VirtualPath.Length - 1, 1);
            if (_LastSymbol == "/") { _VirtualPath = _VirtualPath.Substring(0, _VirtualPath.Length - 1); }
            string _FirstSymbol = _VirtualPath.Length > 0 ? _VirtualPath.Substring(0, 1) : "";
            // "~/" loses its slash to become "~" and then its tilde to become "", which maps to
            // the application root. "Pics" comes back unchanged.
            if (_FirstSymbol == "~") { _VirtualPath = _VirtualPath.Substring(1, _VirtualPath.Length - 1); }
            return _VirtualPath;
        }

        /// <summary>
        /// Returns "" for an application at the site root, so joining it with "/Pics" gives "/Pics"
        /// rather than "//Pics". A virtual directory such as "/site" is returned as is.
        /// </summary>
        private string AppPath() 
        {
            string _AppPath = HttpContext.Current.Request.ApplicationPath;
            if (_AppPath == "/") { _AppPath = ""; }
            return _AppPath;
        }

    }
}
