/*
 * Edits a date and time as three parts: a date text box with a calendar extender, plus hour and
 * minute drop-downs. Page_Init fills the drop-downs first, because the Value setter selects items
 * by value and needs them present. The Value getter rebuilds a DateTime from the three parts.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class System_Controls_FieldTemplates_DateTime : System.Web.UI.UserControl
{
    protected Label lb_Title;
    protected TextBox tb_Value;
    protected ImageButton imb_DateTime;
    protected AjaxControlToolkit.CalendarExtender ceDateTime;
    protected Label lb_Time;
    protected DropDownList ddl_h;
    protected DropDownList ddl_m;
    protected RequiredFieldValidator rfv;
    protected HiddenField hf_Value;
    protected HiddenField hf_ValueControl;
    protected HiddenField hf_ValueProperty;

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
        set { lb_Title.Text = value; }
        get { return lb_Title.Text; }
    }

    public DateTime Value
    {
        // Only the short date goes into the text box, and seconds are dropped.
        set { tb_Value.Text = value.ToShortDateString(); ddl_h.SelectedValue = value.Hour.ToString("00"); ddl_m.SelectedValue = value.Minute.ToString("00"); }
        // Parsing follows the current culture and throws if the text box is empty or unparseable.
        get { return Convert.ToDateTime(tb_Value.Text + " " + ddl_h.SelectedValue + ":" + ddl_m.SelectedValue + ":00"); }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        LoadDDLHour();
        LoadDDLMinute();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
	#region Custom Method
    private void LoadDDLHour()
    {
        // The empty check stops the items from being added twice.
        if (ddl_h.Items.Count == 0)
        {
            for (int i = 0; i <= 23; i++)
            {
                // Each hour has the same two-digit text and value, so 7 becomes "07", the format
                // the Value setter selects.
                ListItem li = new ListItem(i.ToString("00"), i.ToString("00"));
                ddl_h.Items.Add(li);
            }
        }
    }
    private void LoadDDLMinute()
    {
        if (ddl_m.Items.Count == 0)
        {
            for (int i = 0; i <= 59; i++)
            {
                ListItem li = new ListItem(i.ToString("00"), i.ToString("00"));
                ddl_m.Items.Add(li);
            }
        }
    }
	#endregion
}
