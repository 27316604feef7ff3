/*
 * Renders an XML document through the ASP.NET Xml control. The document path and the transform
 * path are personalized settings that can be edited in the property grid. On each build,
 * CreateChildControls clears the collection and hands both paths to a newly created Xml control.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace alleZa.WebParts.Standard
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class XmlWP : WebPart
    {

        private string _DocumentSource = "";
        [WebBrowsable(true)]
        [WebDisplayName("Document source")]
        [WebDescription("Enter path for XML document")]
        [Personalizable(true)]
        public string DocumentSource
        {
            get { return _DocumentSource; }
            set { _DocumentSource = value; }
        }


        /// <summary>
        /// The path defaults to an empty string and is read only when child controls are built.
        /// </summary>
        private string _TransformSource = "";
        [WebBrowsable(true)]
        [WebDisplayName("Transform source")]
        [WebDescription("Enter path for XSL-T document")]
        [Personalizable]
        public string TransformSource
        {
            get { return _TransformSource; }
            set { _TransformSource = value; }
        }

        private Xml _Xml;
        protected override void CreateChildControls()
        {
            Controls.Clear();

            // Both paths are copied in at build time, so an edited path shows once child controls
            // are rebuilt.
            _Xml = new Xml();
            _Xml.DocumentSource = _DocumentSource;
            _Xml.TransformSource = _TransformSource;
            Controls.Add(_Xml);
        }
    }
}
