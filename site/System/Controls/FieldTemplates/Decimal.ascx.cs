using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class System_Controls_FieldTemplates_Decimal : System.Web.UI.UserControl
{
    protected Label lb_Title;
    protected TextBox tb_Value;
    protected RequiredFieldValidator rfv;
    protected CompareValidator cv;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public string Title
    {
        get { return lb_Title.Text; }
        set { lb_Title.Text = value; }
    }

    /// <summary>
    /// An empty box gives no value (null).
    /// </summary>
    public double? Value
    {
        get { return tb_Value.Text == "" ? (double?)null : Convert.ToDouble(tb_Value.Text); }
        // A null value writes an empty string, so it reads back as null.
        set { tb_Value.Text = value.ToString(); }
    }

    public bool IsReq
    {
        get { return rfv.Enabled; }
        set
        {
            // Only the required-field validator is toggled; the compare validator keeps its own
            // setting.
            rfv.Enabled = value;
        }
    }
}
