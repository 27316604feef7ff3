/*
 * Displays one image whose URL, alternate text and CSS class are personalizable properties edited
 * in the property grid. Each time the child controls are built, the values are copied onto a new
 * Image control.
 */
using System.Web;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace TelroMex.WebParts.Standard
{
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class ImageWP : WebPart
    {
        private Image _Image;

        #region Variables

        /// <summary>
        /// All three values start empty and are passed to the Image as they are until they are set.
        /// </summary>
        private string _ImageUrl = "";
        private string _ImageAlternateText = "";
        private string _ImageClass = "";

        #endregion

        #region WebPart properties

        #region ImageUrl

        [WebBrowsable(true)]
        [WebDisplayName("Image url")]
        [WebDescription("Enter image url")]
        [Personalizable(true)]
        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { _ImageUrl = value; }
        }

        #endregion
        #region ImageAlternateText

        [WebBrowsable(true)]
        [WebDisplayName("Alternate text")]
        [WebDescription("Alternate text")]
        [Personalizable(true)]
        public string ImageAlternateText
        {
            get { return _ImageAlternateText; }
            set { _ImageAlternateText = value; }
        }

        #endregion
        #region ImageClass

        /// <summary>
        /// Applied as the Image's CssClass rather than as a class on the web part.
        /// </summary>
        [WebBrowsable(true)]
        [WebDisplayName("ImageClass")]
        [WebDescription("ImageClass")]
        [Personalizable(true)]
        public string ImageClass
        {
            get { return _ImageClass; }
            set { _ImageClass = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Clears first so a repeated call does not add a second image. The settings are read here,
        /// so edits appear once the controls are rebuilt.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            _Image = new Image();
            _Image.CssClass = _ImageClass;
            _Image.AlternateText = _ImageAlternateText;
            _Image.ImageUrl = _ImageUrl;
            this.Controls.Add(_Image);
        }
    }
}
