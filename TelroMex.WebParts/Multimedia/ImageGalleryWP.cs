/*
 * Declares an image gallery web part with a personalizable FolderUrl. CreateChildControls only
 * empties the control collection, so the part adds no content of its own, and ImagesWrapper
 * returns an empty string.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TelroMex.WebParts.Multimedia
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class ImageGalleryWP : System.Web.UI.WebControls.WebParts.WebPart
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

        Literal _lit_Images;
        Literal _lit_Script;
        Literal _lit_Controls;

        protected override void CreateChildControls()
        {
            // Nothing is added after clearing, so the three literal fields stay null.
            Controls.Clear();

        }

        private string ImagesWrapper() 
        {
            return "";
        }

    }
}
