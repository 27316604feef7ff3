/*
 * Shows a labelled image field: Title reads and writes the label's text, and Value reads and
 * writes the image's URL, with each property passing straight through to its child control and
 * keeping no state of its own.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class System_Controls_FieldTemplates_Image : System.Web.UI.UserControl {

    public string Title { 			//先导图标题
        get {
            return this.lb_Title.Text;
        }
        set {
            this.lb_Title.Text = value;
        }
    }

    public string Value {
        get {
            return this.img_Value.ImageUrl;
        }
        set {
            this.img_Value.ImageUrl = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e) {
    }
}
