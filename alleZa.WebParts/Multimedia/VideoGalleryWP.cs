/*
 * Holds two personalized, property-grid-editable settings, a folder URL and a preview image URL,
 * for a web part whose CreateChildControls override adds no child controls.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Multimedia
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class VideoGalleryWP : WebPart
    {
        /// <summary>
        /// Both URLs start as empty strings and are stored through web part personalization, per
        /// user by default.
        /// </summary>
        private string _FolderUrl = "";
        [WebBrowsable(true)]
        [WebDisplayName("FolderUrl")]
        [WebDescription("Enter folder url.")]
        [Personalizable(true)]
        public string FolderUrl
        {
            get { return _FolderUrl; }
            set { _FolderUrl = value; }
        }

        private string _PreviewImageUrl = "";
        [WebBrowsable(true)]
        [WebDisplayName("PreviewImageUrl")]
        [WebDescription("Enter preview image url.")]
        [Personalizable(true)]
        public string PreviewImageUrl
        {
            get { return _PreviewImageUrl; }
            set { _PreviewImageUrl = value; }
        }

        /// <summary>
        /// No controls are added here, so the part's body has no content of its own.
        /// </summary>
        protected override void CreateChildControls()
        {            
        }
    }
}
