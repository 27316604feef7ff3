using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class System_Pages_HelpAndSupport_Help : System.Web.UI.Page
{
    /// <summary>
    /// Empty handler; page content comes entirely from markup, so no server work runs on load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
