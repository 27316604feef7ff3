/*
 * Drives a WebPartManager from an editing toolbar. On load it writes a script tag for the jQuery
 * Tools file and shows the edit panel only to signed-in users. Its event handlers send the mode
 * dropdown and the link buttons to the shared wpm field, which holds the display mode and
 * personalization.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public class System_Controls_Common_EditorBar : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.WebParts.WebPartManager wpm;
    protected System.Web.UI.WebControls.Literal lit_jQuery;
    protected System.Web.UI.WebControls.WebParts.ConnectionsZone cz;
    protected System.Web.UI.WebControls.DropDownList ddl_Mode;
    protected System.Web.UI.WebControls.LinkButton lib_ResetPage;
    protected System.Web.UI.WebControls.LinkButton lib_GoToAdmin;
    protected System.Web.UI.WebControls.LinkButton lib_ToggleScope;
    protected System.Web.UI.WebControls.Panel pan_Edit;

    protected void Page_Load(object sender, EventArgs e)
    {
        string strApplicationPath = Request.ApplicationPath;
        // At the site root ApplicationPath is "/", so blanking it avoids "//Common/..."; under
        // "/app" the source becomes "/app/Common/js/jquery.tools.min.js".
        if (strApplicationPath == "/") strApplicationPath = "";
        lit_jQuery.Text = "<script src=\"" + strApplicationPath + "/Common/js/jquery.tools.min.js\" type=\"text/javascript\"></script>";

        // Anonymous visitors get the panel hidden, so its editing controls are not rendered for
        // them.
        pan_Edit.Visible = this.Page.User.Identity.IsAuthenticated;
    }
    protected void lib_ResetPage_Click(object sender, EventArgs e)
    {
        // Only this page, in the current scope: the user's own settings, or the shared ones.
        wpm.Personalization.ResetPersonalizationState();
    }
    protected void lib_ToggleScope_Click(object sender, EventArgs e)
    {
        // Switches between user and shared scope, which changes the scope a later reset acts on.
        wpm.Personalization.ToggleScope();
    }
    protected void ddl_Mode_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Any value other than these five strings leaves DisplayMode unchanged.
        if (ddl_Mode.SelectedValue == "Browse")
        {
            wpm.DisplayMode = System.Web.UI.WebControls.WebParts.WebPartManager.BrowseDisplayMode;
        }
        if (ddl_Mode.SelectedValue == "Design")
        {
            wpm.DisplayMode = System.Web.UI.WebControls.WebParts.WebPartManager.DesignDisplayMode;
        }
        if (ddl_Mode.SelectedValue == "Edit")
        {
            wpm.DisplayMode = System.Web.UI.WebControls.WebParts.WebPartManager.EditDisplayMode;
        }
        if (ddl_Mode.SelectedValue == "Catalog")
        {
            wpm.DisplayMode = System.Web.UI.WebControls.WebParts.WebPartManager.CatalogDisplayMode;
        }
        if (ddl_Mode.SelectedValue == "Connection")
        {
            wpm.DisplayMode = System.Web.UI.WebControls.WebParts.WebPartManager.ConnectDisplayMode;
        }
    }
}
