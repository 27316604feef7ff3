/*
 * Shows a single image whose URL, alternate text and CSS class are personalizable settings. Each
 * build of the child controls clears the collection and adds a new Image control populated from
 * those three current values.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Standard
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class ImageWP : WebPart
    {
        private Image _Image;

        private string _ImageUrl = "";
        [WebBrowsable(true)]
        [Personalizable(true)]
        [WebDisplayName("Image url")]
        [WebDescription("Enter image url")]
        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { _ImageUrl = value; }
        }
        
        private string _ImageAlternateText = "";
        [Personalizable(true)]
        [WebDisplayName("Alternate text")]
        [WebBrowsable(true)]
        [WebDescription("Alternate text")]
        public string ImageAlternateText
        {
            get { return _ImageAlternateText; }
            set { _ImageAlternateText = value; }
        }

        private string _ImageClass = "";
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDisplayName("ImageClass")]
        [WebDescription("ImageClass")]
        public string ImageClass
        {
             get { return _ImageClass; }
             set { _ImageClass = value; }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated build from stacking a second image.
            this.Controls.Clear();

            _Image = new Image();
            _Image.CssClass = _ImageClass;
            _Image.AlternateText = _ImageAlternateText;
            // The URL is passed unchanged, so an app-relative "~/" path is resolved by the Image
            // control when it renders.
            _Image.ImageUrl = _ImageUrl;

            this.Controls.Add(_Image);
        }
    }
}
