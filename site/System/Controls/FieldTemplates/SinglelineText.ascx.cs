/*
 * A single-line text field whose public properties pass straight through to three child controls:
 * a label for the title, a text box for the value, and a required-field validator.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class System_Controls_FieldTemplates_SinglelineText : System.Web.UI.UserControl
{
    protected Label lb_Title;
    protected TextBox tb_Value;
    protected RequiredFieldValidator rfv;

    #region Typed references

    /// <summary>Typed access to Profile properties.</summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        // The explicit cast throws an InvalidCastException if the current profile is not a
        // DefaultProfile.
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }

    /// <summary>Typed access to Application.</summary>
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    #endregion

    #region Properties

    public string Title
    {
        get
        {
            return this.lb_Title.Text;
        }

        set
        {
            this.lb_Title.Text = value;
        }
    }

    public string Value
    {
        get
        {
            return this.tb_Value.Text;
        }

        set
        {
            this.tb_Value.Text = value;
        }
    }

    /// <summary>
    /// Forwards to TextBox.MaxLength, where 0 means no length limit.
    /// </summary>
    public int ValueMaxLength
    {
        get
        {
            return this.tb_Value.MaxLength;
        }

        set
        {
            this.tb_Value.MaxLength = value;
        }
    }
    
    /// <summary>
    /// Requiredness is the validator's Enabled flag, so the field is only checked for input while
    /// the validator is enabled.
    /// </summary>
    public bool IsReq
    {
        get
        {
            return this.rfv.Enabled;
        }

        set
        {
            this.rfv.Enabled = value;
        }
    }

    /// <summary>
    /// Setting this stops the user editing the value; Value can still be set from code.
    /// </summary>
    public bool ReadOnly
    {
         get
        {
            return this.tb_Value.ReadOnly;
        }

        set
        {
            this.tb_Value.ReadOnly = value;
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
