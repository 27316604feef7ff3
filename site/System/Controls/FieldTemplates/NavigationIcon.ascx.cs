/*
 * A user control that exposes the URL and tooltip of its hyperlink, the URL of its image and the
 * text of its label as public string properties, so a host page can set up an icon with a caption.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class System_Controls_FieldTemplates_NavigationIcon : System.Web.UI.UserControl
{
    /// <summary>
    /// The properties below use these fields with no null check, so each must be assigned before
    /// any property is read or set.
    /// </summary>
    protected System.Web.UI.WebControls.Image img_NavIcon_Image;
    protected System.Web.UI.WebControls.Label lab_NavIcon_Text;
    protected System.Web.UI.WebControls.HyperLink hl_NavIcon;

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Keeps no value of its own; get and set pass straight through to the hyperlink.
    /// </summary>
    public string NavigateUrl
    {
        get
        {
            return this.hl_NavIcon.NavigateUrl;
        }
        set
        {
            this.hl_NavIcon.NavigateUrl = value;
        }
    }

    public string ToolTip
    {
        get
        {
            return this.hl_NavIcon.ToolTip;
        }
        set
        {
            this.hl_NavIcon.ToolTip = value;
        }
    }


    /// <summary>
    /// Acts on the image control, not the hyperlink.
    /// </summary>
    public string ImageUrl
    {
        get
        {
            return this.img_NavIcon_Image.ImageUrl;
        }
        set
        {
            this.img_NavIcon_Image.ImageUrl = value;
        }
    }
    /// <summary>
    /// Writes to the label, leaving the hyperlink's own Text unchanged.
    /// </summary>
    public string Text
    {
        get
        {
            return this.lab_NavIcon_Text.Text;
        }
        set
        {
            this.lab_NavIcon_Text.Text = value;
        }
    }
}
