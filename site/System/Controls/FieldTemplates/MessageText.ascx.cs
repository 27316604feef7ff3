/*
 * Shows a caption and a value in two labels; Title and Value pass straight through to the labels'
 * Text and keep no string of their own.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class System_Controls_FieldTemplates_MessageText : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public string Title
    {
        get { return lb_Title.Text; }
        // lb_Title must be assigned before this runs, or a null label throws
        // NullReferenceException.
        set { lb_Title.Text = value; }
    }

    public string Value
    {
        get { return lb_Value.Text; }
        set { lb_Value.Text = value; }
    }

    protected DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the request's profile is any other type.
        get { return (DefaultProfile)base.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected Label lb_Value;

    protected Label lb_Title;
}
