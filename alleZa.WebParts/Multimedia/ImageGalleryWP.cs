/*
 * Declares a web part with a per-user folder URL setting and three literal fields. Building child
 * controls only clears the control collection, and the private helper returns an empty string, so
 * the part renders no content of its own.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO; // Used for file I/O.

namespace alleZa.WebParts.Multimedia
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class ImageGalleryWP : WebPart
    {
        private Literal _lit_Images;
        private Literal _lit_Script;
        private Literal _lit_Controls;

        /// <summary>
        /// Marked personalizable and browsable, so a value edited in the property editor is saved
        /// for the user. The class itself only stores it.
        /// </summary>
        private string _FolderUrl = "";
        [WebDescription("Enter folder url.")]
        [WebDisplayName("FolderUrl")]
        [WebBrowsable(true)]
        [Personalizable(true)]
        public string FolderUrl
        {
            get { return _FolderUrl; }
            set { _FolderUrl = value; }
        }

        protected override void CreateChildControls()
        {
            this.Controls.Clear();
        }

        private string ImagesWrapper()
        {
            return "";
        }
    }
}
