/*
 * Backs an ASP.NET support page: it declares a title image and label but sets nothing on load, so
 * both keep their declared values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class System_Pages_HelpAndSupport_Support : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Image img_Title;
    protected Label lab_Title;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
