/*
 * Code-behind for a master page whose load handler is empty, so it adds no behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class System_System : System.Web.UI.MasterPage
{
    /// <summary>
    /// Load handler left empty; the designer partial declares the page's controls.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
