/*
 * Shows the stored SMTP host, sender, username and password on first load and writes the edited
 * values back when Save is clicked, overwriting just these four fields on a freshly fetched App
 * record.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using alleZa.Business.Manager;

public partial class System_Pages_Settings_Email : System.Web.UI.Page
{
    #region Page
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling the fields only on the first request keeps typed values from being reset before
        // the Save handler reads them.
        if (!IsPostBack)
        {
            // Load SMTP settings
            alleZa.Business.Model.App objApp = alleZa.Business.Manager.App.Get();
            ucc_SMTP_Host.Value = objApp.EmailSmtpHost;
            ucc_SMTP_From.Value = objApp.EmailSmtpFrom;
            ucc_SMTP_Username.Value = objApp.EmailSmtpUsername;
            ucc_SMTP_Password.Value = objApp.EmailSmtpPassword;
        }
    }
    #endregion

    #region Buttons
    /// <summary>
    /// Fetching the record again means its other fields go back to Edit unchanged.
    /// </summary>
    protected void lib_Save_Click(object sender, EventArgs e)
    {
        // Save SMTP settings
        alleZa.Business.Model.App objApp = alleZa.Business.Manager.App.Get();
        objApp.EmailSmtpHost = ucc_SMTP_Host.Value;
        objApp.EmailSmtpFrom = ucc_SMTP_From.Value;
        objApp.EmailSmtpUsername = ucc_SMTP_Username.Value;
        objApp.EmailSmtpPassword = ucc_SMTP_Password.Value;
        alleZa.Business.Manager.App.Edit(objApp);

        // Show message
        ucc_Message.Value = Resources.dcCommon.dc_SettingSuccessfullySaved;
    }
    #endregion
}
