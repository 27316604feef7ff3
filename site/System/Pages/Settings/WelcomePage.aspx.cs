/*
 * Shows the site's welcome-page path in a hyperlink field and saves an edited path back to the
 * site record. Page_Load fills the field once, and the save handler reloads the record, changes
 * only that path, stores it with Edit and then reports success.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Code-behind for the welcome-page setting, kept in the site's one settings row.
/// </summary>
public class System_Pages_Settings_WelcomePage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
 {

    protected System.Web.UI.WebControls.Image img_Title;
    protected System.Web.UI.WebControls.Label lab_Title;
    protected global::System_Controls_FieldTemplates_HyperLink ucc_WelcomePage_Path;
    protected global::System_Controls_FieldTemplates_MessageText ucc_Message;
    protected global::System.Web.UI.WebControls.LinkButton lib_WelcomePage_Save;

    /// <summary>
    /// Profile 属性。
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }


     protected void Page_Load(object sender, EventArgs e)
     {
         
         // Filling the field only on the first request keeps a postback from replacing the user's
         // edited value before the click handler reads it.
         if (!IsPostBack)
         {
             TelroMex.Business.Model.Site _Site = TelroMex.Business.Manager.Site.Get();
             ucc_WelcomePage_Path.Value = _Site.WelcomePagePath;
         }

     }

     protected void lib_WelcomePage_Save_Click(object sender, EventArgs e)
     {
         // Loading the current record first means its other fields reach Edit with their stored
         // values.
         TelroMex.Business.Model.Site _Site = TelroMex.Business.Manager.Site.Get();
         _Site.WelcomePagePath = ucc_WelcomePage_Path.Value.ToString();
         TelroMex.Business.Manager.Site.Edit(_Site);

         // Reached only if Edit returns without throwing.
         this.ucc_Message.Value = Resources.dcCommon.dc_SettingSuccessfullySaved;
     }
 
}
