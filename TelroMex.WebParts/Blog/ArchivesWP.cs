/*
 * Builds an XML list of the past months and renders it through an XSLT file by way of an Xml
 * control. The three personalizable properties (link page, stylesheet path and month count) are
 * read only by CreateChildControls, which puts one Archive element per month under an Archives
 * root. Each element carries the year, the month number, the month name and a link to the link
 * page with a Date query value.
 */
using TelroMex.Business.Model;

using System;
using System.Web;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Xml;
using System.Security.Permissions;


namespace TelroMex.WebParts.Blog
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class ArchivesWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        private string _ViewByArchiveUrl = "Default.aspx";
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDescription("")]
        [WebDisplayName("View by archive url")]
        public string ViewByArchiveUrl
        {
            get { return _ViewByArchiveUrl; }
            set { _ViewByArchiveUrl = value; }
        }


        private string _XsltUrl = "~/System/Design/xslt/WebParts/Blog/Archives.xslt";
        [WebDisplayName("XSL-T url")]
        [WebDescription("")]
        [Personalizable(true)]
        [WebBrowsable(true)]
        public string XsltUrl
        {
            get { return _XsltUrl; }
            set { _XsltUrl = value; }
        }

        private int _Archives = 24;
        [WebBrowsable(true)]
        [WebDisplayName("Archives")]
        [Personalizable(true)]
        [WebDescription("")]
        public int Archives
        {
            get { return _Archives; }
            set { _Archives = value; }
        }


        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            //--

            Xml _Xml = new Xml();
            _Xml.TransformSource = _XsltUrl;

            //--

            XmlDocument _XmlDoc = new XmlDocument();

            XmlDeclaration _XmlDecl = _XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement _RootElement = _XmlDoc.CreateElement("Archives");
            // The document has no root yet, so DocumentElement is null and InsertBefore appends
            // the declaration as the first child, ahead of the root added next.
            _XmlDoc.InsertBefore(_XmlDecl, _XmlDoc.DocumentElement);
            _XmlDoc.AppendChild(_RootElement);

            // With Archives set to zero or below, the loop does not run and the stylesheet gets an
            // empty Archives element.
            for (int i = 0; i < this._Archives; i++)
            {
                // The list starts one month back, so the current month never appears; in March, i
                // = 0 gives February and i = 11 gives March of the previous year.
                DateTime _Date = DateTime.Now.AddMonths(-(i + 1));

                XmlElement _Archive = _XmlDoc.CreateElement("Archive");
                _Archive.SetAttribute("Year", _Date.Year.ToString());
                _Archive.SetAttribute("Month", _Date.Month.ToString());
                // The "MMMM" format uses the current thread culture, so the month name follows the
                // request's culture.
                _Archive.SetAttribute("MonthName", _Date.ToString("MMMM"));
                // The month is not zero-padded, so month 3 gives a Date value ending in "-3", not
                // "-03".
                _Archive.SetAttribute("Url", this._ViewByArchiveUrl + "?Date=" + _Date.Year.ToString() + "-" + _Date.Month.ToString());
                _RootElement.AppendChild(_Archive);
            }

            //--

            _Xml.DocumentContent = _XmlDoc.InnerXml;

            //--			

            this.Controls.Add(_Xml);
        }
    }
}
