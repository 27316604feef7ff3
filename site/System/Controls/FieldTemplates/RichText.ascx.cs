public partial class System_Controls_FieldTemplates_RichText : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label lb_Title;
    /// <summary>
    /// Casts the request's profile to DefaultProfile; the cast throws InvalidCastException if the
    /// current profile is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Reads and writes the label's text directly, so the title is held only in lb_Title.
    /// </summary>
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

    /// <summary>
    /// Passes straight through to edt_Value.Content, so the editor holds the field's value.
    /// </summary>
    public string Value
    {
        get
        {
            return edt_Value.Content;
        }
        set
        {
            edt_Value.Content = value;
        }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
    }
}
