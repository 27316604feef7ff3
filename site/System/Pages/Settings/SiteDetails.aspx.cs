/*
 * Edits the site-wide settings record through a form. On the first request, Page_Load reads the
 * record from the business manager and copies each field into its input control. On the save
 * click, the handler reads the record again, overwrites its fields from the controls, writes it
 * back with Edit and shows a resource success message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class System_Pages_Settings_SiteDetails : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.Image img_Title;
    protected System.Web.UI.WebControls.Label lab_Title;
    protected System_Controls_FieldTemplates_SinglelineText ucc_Site_Title;
    protected System_Controls_FieldTemplates_Boolean ucc_Site_GenerateMeta;
    protected System_Controls_FieldTemplates_MultilineText ucc_Site_Descritpion;
    protected System_Controls_FieldTemplates_MultilineText ucc_Site_Keywords;
    protected System_Controls_FieldTemplates_FilteredText ucc_Site_ReVisit;
    protected System.Web.UI.WebControls.Label lb_Site_RobotToDo_Title;
    protected System.Web.UI.WebControls.DropDownList ddl_Site_RobotToDo_Value;
    protected System_Controls_FieldTemplates_SinglelineText ucc_Site_Author;
    protected System_Controls_FieldTemplates_SinglelineText ucc_Site_Copyrights;
    protected System_Controls_FieldTemplates_MessageText ucc_Message;
    protected System.Web.UI.WebControls.LinkButton lib_SaveSiteDetails;

    protected System.Web.Profile.DefaultProfile Profile
    {
        // Casts the context profile to the default profile type, so code using this property
        // expects that profile class.
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on the first request stops the stored values from replacing what the user
        // posted before the save handler reads the controls.
        if (!IsPostBack)
        {
            // The one settings row of the site.
            TelroMex.Business.Model.Site _site = TelroMex.Business.Manager.Site.Get();

            ucc_Site_Title.Value = _site.Title;
            ucc_Site_GenerateMeta.Value = _site.GenerateMeta;
            ucc_Site_Descritpion.Value = _site.Description;
            ucc_Site_Keywords.Value = _site.Keywords;
            // ReVisit is numeric; it is shown as text here and converted back on save.
            ucc_Site_ReVisit.Value = _site.ReVisit.ToString();

            // ddl_Site_RobotToDo
            if (_site.RobotToDo != "")
            {
                ddl_Site_RobotToDo_Value.SelectedValue = _site.RobotToDo;
            }

            ucc_Site_Author.Value = _site.Author;
            ucc_Site_Copyrights.Value = _site.Copyrights;
        }
    }

    protected void lib_SaveSiteDetails_Click(object sender, EventArgs e)
    {
        // The record is fetched again because the page keeps no copy of it between requests.
        TelroMex.Business.Model.Site _site = TelroMex.Business.Manager.Site.Get();

        _site.Title = ucc_Site_Title.Value;
        _site.GenerateMeta = ucc_Site_GenerateMeta.Value;
        _site.Description = ucc_Site_Descritpion.Value;
        _site.Keywords = ucc_Site_Keywords.Value;
        // Convert.ToInt32 turns "30" into 30, gives 0 for null and throws FormatException on
        // non-numeric text.
        _site.ReVisit = Convert.ToInt32(ucc_Site_ReVisit.Value);
        _site.RobotToDo = ddl_Site_RobotToDo_Value.SelectedValue;
        _site.Author = ucc_Site_Author.Value;
        _site.Copyrights = ucc_Site_Copyrights.Value;

        TelroMex.Business.Manager.Site.Edit(_site);

        // The message is set only after Edit returns.
        ucc_Message.Value = Resources.dcCommon.dc_SettingSuccessfullySaved;
    }
}
