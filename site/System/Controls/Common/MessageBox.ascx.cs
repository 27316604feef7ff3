/*
 * ASP.NET user control that shows a message in a label and hides itself when its link button is
 * clicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class System_Controls_Common_MessageBox : System.Web.UI.UserControl {
    protected System.Web.UI.WebControls.Image img;
    protected Label lb;
    protected LinkButton lib;

    protected void Page_Load(object sender, EventArgs e) {
        
    }

    /// <summary>
    /// Reads and writes the label's text directly.
    /// </summary>
    public string Text {
        get { return lb.Text; }
        set { lb.Text = value; }
    }

    protected void lib_Click(object sender, EventArgs e) {
        // Hides the whole control, including image and link.
        this.Visible = false;
    }
}
