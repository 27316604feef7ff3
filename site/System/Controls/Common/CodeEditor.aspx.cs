/*
 * Shows a file's text in a text box on first request, using the path from the FilePath query
 * string, and writes the edited text back to that path when the save link is clicked. The path is
 * kept across postbacks in a hidden field, so a save reuses the path stored by the first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelroMex.Business.Logic;

public class System_Controls_Common_CodeEditor : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.TextBox tb_Value;
    protected System_Controls_FieldTemplates_MessageText ucc_MessageText;
    protected System.Web.UI.WebControls.LinkButton lib_Save;
    protected System.Web.UI.WebControls.HiddenField hf_Path;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #region Property methods defenitions

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }

    #endregion Property methods defenitions

    #region Event handlers defenitions

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading only on the first request keeps a postback from replacing the user's edits with
        // the file's contents before the save handler runs.
        if (!IsPostBack)
        {
            if (Request.QueryString["FilePath"] != null)
            {
                hf_Path.Value = Request.QueryString["FilePath"].ToString();
                tb_Value.Text = TelroMex.Business.Logic.FileManager.ReadFileSource(hf_Path.Value);
            }
        }
    }

    protected void lib_Save_Click(object sender, EventArgs e)
    {
        // The target path comes from the hidden field, not the query string.
        TelroMex.Business.Logic.FileManager.WriteFileSource(hf_Path.Value, tb_Value.Text);
        // The success message is set only after the write call returns without throwing.
        ucc_MessageText.Value = Resources.dcCommon.dc_DataSuccessfullySaved;

    }

    #endregion Event heandlers defenitions

}
