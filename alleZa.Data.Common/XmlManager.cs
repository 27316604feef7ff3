/*
 * Loads and saves XML files given paths relative to the web application, mapping them through the
 * current HTTP request's server, so callers need an active request.
 */
using System.Xml;
using System.Web;

namespace alleZa.Data.Common
{
    public class XmlManager
    {
        public static XmlDocument LoadXmlDocument(string _RelativePath)
        {
            XmlDocument _XmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            _XmlDocument.XmlResolver = null;
            _XmlDocument.Load(HttpContext.Current.Server.MapPath(_RelativePath));
            return _XmlDocument;
        }

        public static void SaveXmlDocument(string _RelativePath, XmlDocument _XmlDocument)
        {
            XmlTextWriter _XmlTextWriter = new XmlTextWriter(HttpContext.Current.Server.MapPath(_RelativePath), null);
            _XmlTextWriter.Formatting = Formatting.Indented;
            _XmlDocument.Save(_XmlTextWriter);
            _XmlTextWriter.Flush();
            _XmlTextWriter.Close();
        }
    }
}
