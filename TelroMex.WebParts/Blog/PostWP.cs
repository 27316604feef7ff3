/*
 * Renders one blog post chosen by the "Id" query-string value. CreateChildControls parses the id,
 * loads the post through BlogPost.GetByID and builds a small XML document from it. It then hands
 * that document, with the stylesheet path from XsltUrl, to an Xml control that applies the
 * transform when it renders. A missing, unparsable or negative id, or a null post, leaves the part
 * with no child controls. Both url settings are personalizable and shown in the web part editor.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelroMex.Business.Manager;
using TelroMex.Business.Model;
using System.Xml;

namespace TelroMex.WebParts.Blog
{
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class PostWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        private string _PostsUrl = "Default.aspx";

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("Posts url")]
        [System.Web.UI.WebControls.WebParts.WebDescription("")]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        public string PostsUrl
        {
            get { return _PostsUrl; }
            set { _PostsUrl = value; }
        }

        /// <summary>
        /// Passed unchanged to the Xml control as its TransformSource each time the child controls
        /// are built.
        /// </summary>
        private string _XsltUrl = "~/System/Design/xslt/WebParts/Blog/Post.xslt";

        [System.Web.UI.WebControls.WebParts.WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.WebDisplayName("XSL-T url")]
        [System.Web.UI.WebControls.WebParts.WebDescription("")]
        [System.Web.UI.WebControls.WebParts.Personalizable(true)]
        public string XsltUrl
        {
            get { return _XsltUrl; }
            set { _XsltUrl = value; }
        }

        protected override void CreateChildControls()
        {
            // Clearing first stops a repeated call from adding a second copy of the post.
            Controls.Clear();

            if (HttpContext.Current.Request.QueryString["Id"] != null) 
            {
                int _Id = -1;
                // A conversion failure, such as letters or a number outside Int32 like
                // "99999999999", is swallowed and leaves _Id at -1, which the next check rejects.
                // "-5" parses but is also rejected, while "0" passes on to the lookup.
                try { _Id = Convert.ToInt32(HttpContext.Current.Request.QueryString["Id"]); }
                catch { ;}

                if (_Id > -1) 
                {
                    TelroMex.Business.Model.BlogPost _Item = TelroMex.Business.Manager.BlogPost.GetByID(_Id);

                    if (_Item != null) 
                    {
                        Xml _Xml = new Xml();
                        _Xml.TransformSource = _XsltUrl;

                        XmlDocument _XmlDocument = new XmlDocument();
                        XmlDeclaration _XmlDeclaration = _XmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                        XmlElement _PostElement = _XmlDocument.CreateElement("Post");
                        // The document has no root element yet, so the null reference node puts
                        // the declaration at the end of the empty document, which makes it first.
                        // The Post element appended next then follows it, as XML requires.
                        _XmlDocument.InsertBefore(_XmlDeclaration, _XmlDocument.DocumentElement);
                        _XmlDocument.AppendChild(_PostElement);
                        _PostElement.SetAttribute("Id", _Item.ID.ToString());
                        // Date and time use the current culture's short patterns, so the same post
                        // can show differently from one request culture to another.
                        _PostElement.SetAttribute("Date", _Item.Created.Value.ToShortDateString());
                        _PostElement.SetAttribute("Time", _Item.Created.Value.ToShortTimeString());
                        _PostElement.SetAttribute("CreatedBy", _Item.CreatedBy);
                        _PostElement.SetAttribute("Comments", _Item.BlogComment.Count.ToString());
                        XmlElement _TitleElement = _XmlDocument.CreateElement("Title");
                        // InnerText escapes markup characters, so the title and text reach the
                        // stylesheet as plain text nodes rather than as parsed XML.
                        _TitleElement.InnerText = _Item.Title;
                        _PostElement.AppendChild(_TitleElement);
                        XmlElement _TextElement = _XmlDocument.CreateElement("Text");
                        _TextElement.InnerText = _Item.Text;
                        _PostElement.AppendChild(_TextElement);

                        // InnerXml serializes the whole document, declaration included, and the
                        // Xml control transforms this string rather than the XmlDocument object.
                        _Xml.DocumentContent = _XmlDocument.InnerXml;
                        Controls.Add(_Xml);
                    }
                }
            }

            
        }
    }
}
