/*
 * Declares a video gallery web part with two personalizable URL settings, FolderUrl and
 * PreviewImageUrl. Its CreateChildControls override has an empty body: it neither reads those
 * settings, adds child controls nor clears existing ones.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TelroMex.WebParts.Multimedia
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class VideoGalleryWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// Stored per user through personalization and editable in the web part editor.
        /// </summary>
        private string _FolderUrl = "";

        [System.Web.UI.WebControls.WebParts.WebDisplayName("FolderUrl")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Enter folder url.")]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        public string FolderUrl
        {
            get { return _FolderUrl; }
            set { _FolderUrl = value; }
        }

        /// <summary>
        /// Stored per user through personalization and editable in the web part editor.
        /// </summary>
        private string _PreviewImageUrl = "";

        [System.Web.UI.WebControls.WebParts.WebDisplayName("PreviewImageUrl")]
        [System.Web.UI.WebControls.WebParts.WebDescription("Enter preview image url.")]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        public string PreviewImageUrl
        {
            get { return _PreviewImageUrl; }
            set { _PreviewImageUrl = value; }
        }

        protected override void CreateChildControls()
        {
        }
    }
}
