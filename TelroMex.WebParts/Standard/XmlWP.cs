/*
 * Shows an XML document through the ASP.NET Xml control, optionally with an XSL-T stylesheet,
 * taking both paths from personalizable web part properties. CreateChildControls builds a fresh
 * Xml control and assigns only the paths that are not empty before adding it.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelroMex.Business;
using TelroMex.Business.Model;
using System.Data.Entity;
namespace TelroMex.WebParts.Standard
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class XmlWP : WebPart
    {
        /// <summary>
        /// Empty by default, in which case no document source is assigned to the Xml control.
        /// </summary>
        private string _DocumentSource = "";
        [WebBrowsable(true)]
        [Personalizable(true)]
        [WebDescription("Enter path for XML document")]
        [WebDisplayName("Document source")]
        public string DocumentSource
        {
            get { return _DocumentSource; }
            set { _DocumentSource = value; }
        }

        /// <summary>
        /// Empty by default, in which case no transform is assigned.
        /// </summary>
        private string _TransformSource = "";
        [WebBrowsable(true)]
        [Personalizable]
        [WebDescription("Enter path for XSL-T document")]
        [WebDisplayName("Transform source")]
        public string TransformSource
        {
            get { return _TransformSource; }
            set { _TransformSource = value; }
        }

        private Xml _Xml;
        protected override void CreateChildControls()
        {
            // Clearing keeps Xml controls from piling up if child controls are recreated.
            this.Controls.Clear();
            _Xml = new Xml();
            // Mono's Xml control loads any source that is set, an empty one too.
            if (_DocumentSource != "") _Xml.DocumentSource = _DocumentSource;
            if (_TransformSource != "") _Xml.TransformSource = _TransformSource;
            // The control is added even when neither path is set.
            this.Controls.Add(_Xml);
        }
    }
}
