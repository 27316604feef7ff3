/*
 * A labelled text field that a hosting page configures through properties, each of which reads or
 * writes one child control directly (the label's text, the text box's text or length limit, or the
 * validator's on/off state), with no state of its own.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

public class System_Controls_FieldTemplates_PasswordText : System.Web.UI.UserControl
{
    protected Label lb_Title;
    protected TextBox tb_Value;
    protected RequiredFieldValidator rfv;

    /// <summary>
    /// The explicit cast throws InvalidCastException if the request's profile is not a
    /// DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public string Title
    {
        set { this.lb_Title.Text = value; }
        get { return lb_Title.Text; }
    }

    public string Value
    {
        set { this.tb_Value.Text = value; }
        get { return tb_Value.Text; }
    }

    /// <summary>
    /// On a TextBox, zero means no length limit.
    /// </summary>
    public int ValueMaxLength
    {
        set { this.tb_Value.MaxLength = value; }
        get { return tb_Value.MaxLength; }
    }

    /// <summary>
    /// Disabling the validator lets an empty value pass validation.
    /// </summary>
    public bool IsReq
    {
        set { this.rfv.Enabled = value; }
        get { return this.rfv.Enabled; }
    }
}
