/*
 * Holds the four SMTP email settings as plain string properties, passed between AppSettings.xml
 * and callers by the App manager.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace alleZa.Business.Model
{
    public class App
    {
        public string EmailSmtpHost
        {
            get { return _EmailSmtpHost; }
            set { _EmailSmtpHost = value; }
        }
        public string EmailSmtpFrom
        {
            get { return _EmailSmtpFrom; }
            set { _EmailSmtpFrom = value; }
        }
        public string EmailSmtpUsername
        {
            get { return _EmailSmtpUsername; }
            set { _EmailSmtpUsername = value; }
        }
        public string EmailSmtpPassword
        {
            get { return _EmailSmtpPassword; }
            set { _EmailSmtpPassword = value; }
        }

        /// <summary>
        /// Each field starts as the empty string rather than null, so a property that is never set
        /// reads back as empty and is saved as empty element text.
        /// </summary>
        private string _EmailSmtpHost = "";
        private string _EmailSmtpFrom = "";
        private string _EmailSmtpUsername = "";
        private string _EmailSmtpPassword = "";
    }
}
