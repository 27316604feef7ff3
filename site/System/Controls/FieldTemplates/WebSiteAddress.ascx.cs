/*
 * Wraps a labelled text entry field as a reusable user control. The host page configures it
 * through public properties that pass straight through to the child controls: Title to the label,
 * Value and ValueMaxLength to the text box, and IsReq to the required-field validator. No state is
 * kept apart from those controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class System_Controls_FieldTemplates_WebSiteAddress : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label lb_Title;
    protected System.Web.UI.WebControls.TextBox tb_Value;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev;

    /// <summary>
    /// The direct cast throws InvalidCastException if the current profile is not a DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    public string Title
    {
        get
        {
            return lb_Title.Text;
        }
        set
        {
            lb_Title.Text = value;
        }
    }
    public string Value
    {
        get
        {
            return tb_Value.Text;
        }
        set
        {
            tb_Value.Text = value;
        }
    }
    /// <summary>
    /// In ASP.NET TextBox, a MaxLength of 0 means no length limit.
    /// </summary>
    public int ValueMaxLength
    {
        get
        {
            return tb_Value.MaxLength;
        }
        set
        {
            tb_Value.MaxLength = value;
        }
    }

    /// <summary>
    /// Setting this to false disables the required-field validator, so an empty value then passes
    /// that check.
    /// </summary>
    public bool IsReq
    {
        get
        {
            return rfv.Enabled;
        }
        set
        {
            rfv.Enabled = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
