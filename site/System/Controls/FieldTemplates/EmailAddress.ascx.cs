/// <summary>
/// Shows a labelled text box for an email address and exposes its title, text, maximum length,
/// required flag and read-only state as properties. Each property reads or writes a child control
/// directly, so they only work once those child fields are set.
/// </summary>
public class System_Controls_FieldTemplates_EmailAddress : System.Web.UI.UserControl {
    protected global::System.Web.UI.WebControls.Label lb_Title;
    protected global::System.Web.UI.WebControls.TextBox tb_Value;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator rev;
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    public string Title {
        get {
        return lb_Title.Text;
        }
        set {
        lb_Title.Text = value;
        }
    }
    public string Value {
        get {
        return tb_Value.Text;
        }
        set {
        tb_Value.Text = value;
        }
    }
    /// <summary>
    /// Passes straight to the text box's MaxLength, where 0 means no length limit.
    /// </summary>
    public int ValueMaxLength {
        get {
            return tb_Value.MaxLength;

        }
        set {
            tb_Value.MaxLength = value;
        }
    }
    /// <summary>
    /// Turning this off disables the required validator, so an empty value passes that check.
    /// </summary>
    public bool IsReq {
        get {
            return rfv.Enabled;
        }
        set {
            rfv.Enabled = value;
        }
    }
    public bool ReadOnly {
        get {
            return tb_Value.ReadOnly;
        }
        set { 
            tb_Value.ReadOnly = value; 
        }
    }
    /// <summary>
    /// Holds no logic, since all state lives in the child controls.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
    }
}
