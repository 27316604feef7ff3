/*
 * A reusable form field that shows a caption label beside a checkbox, exposing the caption text,
 * the checked state and whether the box can be edited as properties that read and write those two
 * child controls.
 */
using System;

public class System_Controls_FieldTemplates_Boolean : System.Web.UI.UserControl {
    protected System.Web.UI.WebControls.Label lb_Title;
    protected System.Web.UI.WebControls.CheckBox cb_Value;

    /// <summary>
    /// The cast will throw if the context profile is another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Has no backing field, so the text lives only in lb_Title.
    /// </summary>
    public string Title {
        get {
            return this.lb_Title.Text;
        }
        set {
            this.lb_Title.Text = value;
        }
    }

    public bool Value {
        get {
            return this.cb_Value.Checked;
        }
        set {
            this.cb_Value.Checked = value;
        }
    }

    /// <summary>
    /// Disabling the checkbox stops the user from changing it but leaves Value readable and
    /// settable from code.
    /// </summary>
    public bool ValueEnabled {
        get {
            return this.cb_Value.Enabled;
        }
        set {
            this.cb_Value.Enabled = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e) {

    }
}
