/*
 * Reads and writes the SMTP email settings kept in AppSettings.xml, moving four values between the
 * Email/SMTP elements and a Model.App object. Each call loads the file afresh, so no state is held
 * between calls, and Edit saves the whole document back.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

using alleZa.Data.Common;

namespace alleZa.Business.Manager
{
    public static class App
    {
        /// <summary>
        /// Walks from the root to Email, then SMTP, then each child by name; if any of these
        /// elements is missing, SelectSingleNode returns null and the next member access throws
        /// NullReferenceException.
        /// </summary>
        public static Model.App Get()
        {
            Model.App _App = new Model.App();
            
            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/AppSettings.xml");
            XmlElement rootNode = xd.DocumentElement;
            XmlNode emailNode = rootNode.SelectSingleNode("Email");
            XmlNode emailSMTPNode = emailNode.SelectSingleNode("SMTP");
            _App.EmailSmtpHost = emailSMTPNode.SelectSingleNode("Host").InnerText;
            _App.EmailSmtpFrom = emailSMTPNode.SelectSingleNode("From").InnerText;
            _App.EmailSmtpUsername = emailSMTPNode.SelectSingleNode("Username").InnerText;
            _App.EmailSmtpPassword = emailSMTPNode.SelectSingleNode("Password").InnerText;

            return _App;
        }

        public static void Edit(Model.App _App)
        {
            // Only the InnerText of existing elements is replaced and nothing is created, so the
            // file must already hold Email/SMTP with all four children. The save runs after all
            // four assignments, so a throw midway leaves the file unchanged.
            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/AppSettings.xml");
            XmlElement rootNode = xd.DocumentElement;

            XmlNode emailNode = rootNode.SelectSingleNode("Email");
            XmlNode emailSMTPNode = emailNode.SelectSingleNode("SMTP");
            emailSMTPNode.SelectSingleNode("Host").InnerText = _App.EmailSmtpHost;
            emailSMTPNode.SelectSingleNode("From").InnerText = _App.EmailSmtpFrom;
            emailSMTPNode.SelectSingleNode("Username").InnerText = _App.EmailSmtpUsername;
            emailSMTPNode.SelectSingleNode("Password").InnerText = _App.EmailSmtpPassword;

            XmlManager.SaveXmlDocument("~/System/Config/AppSettings.xml", xd);
        }
    }
}
