/*
 * Lists stored file extensions in a grid and lets the user add, edit or delete them through two
 * panels on the same page. Row buttons pass an extension key through CommandArgument into hidden
 * fields that carry it across postbacks: hf_AddOrEdit_Ext stays empty for an add and holds the key
 * for an edit, while hf_Delete_Ext holds the key to delete. The creation-type radio list and the
 * template URL box appear or hide as the "can create" checkbox and the selected type change. Each
 * save or delete goes through the Extension manager, then rebinds the grid and hides its panel.
 */
using System;
using alleZa.Business.Model;

public partial class System_Pages_Settings_Extensions : System.Web.UI.Page
{
    #region USER EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound only on the first request; on postbacks it keeps its view state, and
        // the handlers that change data rebind it themselves.
        if (!this.IsPostBack)
        {
            this.ReloadGridView();
        }
    }

    protected void imb_Add_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Open add panel
        this.pan_AddOrEdit.Visible = true;
        // An empty hidden value marks add mode, which lib_AddOrEdit_Ok_Click checks to choose
        // Create over Edit.
        this.hf_AddOrEdit_Ext.Value = "";
        // Title and OK button share one resource string, so both show the same action word.
        this.lab_AddOrEdit_Title.Text = this.lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
        // The key can be typed only when adding; edit mode locks it.
        this.ucc_AddOrEdit_Ext.ReadOnly = false;
    }

    protected void imb_Edit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Open edit panel
        this.pan_AddOrEdit.Visible = true;

        // The clicked row button's CommandArgument carries the extension key, kept in the hidden
        // field so the OK handler can find the stored row again.
        this.hf_AddOrEdit_Ext.Value = ((System.Web.UI.WebControls.ImageButton)sender).CommandArgument;
        this.lab_AddOrEdit_Title.Text = this.lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;
        this.ucc_AddOrEdit_Ext.ReadOnly = true;
        // The radio list must be filled before SelectedValue is set below, since a ListControl
        // only accepts a value that matches one of its items.
        GetExtensionTypes();

        TelroMex.Business.Model.Extension foundExtension = TelroMex.Business.Manager.Extension.GetByExt(this.hf_AddOrEdit_Ext.Value);
        this.ucc_AddOrEdit_Ext.Value = foundExtension.Ext;
        this.ucc_AddOrEdit_Name.Value = foundExtension.Name;
        this.ucc_AddOrEdit_BigIconUrl.Value = foundExtension.BigIconUrl;
        this.ucc_AddOrEdit_SmallIconUrl.Value = foundExtension.SmallIconUrl;
        this.ucc_AddOrEdit_Permission_Upload.Value = foundExtension.AllowUpload;
        this.ucc_AddOrEdit_Permission_Download.Value = foundExtension.AllowDownload;

        // Check if type exists for this extension
        this.cb_AddOrEdit_New_CanCreate_Value.Checked = foundExtension.AllowCreate;
        this.pan_AddOrEdit_New_Type.Visible = this.cb_AddOrEdit_New_CanCreate_Value.Checked;
        // An Undefined type is skipped, leaving the first item, AsTextBased, selected as
        // GetExtensionTypes set it.
        if (foundExtension.ExtType != TelroMex.Business.Model.Extension.Type.Undefined)
            this.rbl_AddOrEdit_New_Type_Value.SelectedValue = foundExtension.ExtType.ToString();
        // Compares enum names as strings, matching the item values GetExtensionTypes builds; a
        // stored AsCopyOfTemplate shows the URL box, while Undefined, falling back to AsTextBased,
        // hides it.
        this.ucc_AddOrEdit_New_TemplateUrl.Visible = this.rbl_AddOrEdit_New_Type_Value.SelectedValue == TelroMex.Business.Model.Extension.Type.AsCopyOfTemplate.ToString();
        // A null stored URL becomes an empty string in the control.
        this.ucc_AddOrEdit_New_TemplateUrl.Value = foundExtension.TemplateUrl ?? "";
    }

    protected void imb_Delete_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Open delete panel
        this.pan_Delete.Visible = true;
        this.hf_Delete_Ext.Value = ((System.Web.UI.WebControls.ImageButton)sender).CommandArgument;
    }

    protected void imb_AddOrEdit_Close_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Close panel
        this.pan_AddOrEdit.Visible = false;
        this.hf_AddOrEdit_Ext.Value = "";
        this.lab_AddOrEdit_Title.Text = "";
        this.lib_AddOrEdit_Ok.Text = "";
    }

    protected void cb_AddOrEdit_New_CanCreate_Value_CheckedChanged(object sender, EventArgs e)
    {
        if (this.cb_AddOrEdit_New_CanCreate_Value.Checked)
        {
            pan_AddOrEdit_New_Type.Visible = true;
            // Refills the list with the first type selected, so the URL box stays hidden until the
            // user picks AsCopyOfTemplate.
            GetExtensionTypes();
        }
        else
        {
            pan_AddOrEdit_New_Type.Visible = false;
            // Clearing the URL, hiding it and dropping IsReq together keep a hidden, empty
            // required field from blocking the save.
            this.ucc_AddOrEdit_New_TemplateUrl.Value = "";
            this.ucc_AddOrEdit_New_TemplateUrl.Visible = false;
            this.rbl_AddOrEdit_New_Type_Value.Items.Clear();
            this.ucc_AddOrEdit_New_TemplateUrl.IsReq = false;
        }
    }

    protected void rbl_AddOrEdit_New_Type_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Visibility and IsReq change together, so the URL is required exactly when it is shown.
        if (this.rbl_AddOrEdit_New_Type_Value.SelectedValue.ToString() == TelroMex.Business.Model.Extension.Type.AsCopyOfTemplate.ToString())
        {
            this.ucc_AddOrEdit_New_TemplateUrl.Visible = true;
            this.ucc_AddOrEdit_New_TemplateUrl.IsReq = true;
        }
        else
        {
            this.ucc_AddOrEdit_New_TemplateUrl.Visible = false;
            this.ucc_AddOrEdit_New_TemplateUrl.IsReq = false;
        }
    }

    protected void lib_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
        // A fresh object is filled from the form, so any property not set here keeps the model's
        // default.
        TelroMex.Business.Model.Extension newExtension = new TelroMex.Business.Model.Extension();

        newExtension.AllowCreate = this.cb_AddOrEdit_New_CanCreate_Value.Checked;
        if (newExtension.AllowCreate)
        {
            // Extension Can create as
            newExtension.ExtType = TelroMex.Business.Manager.Extension.ReturnType(this.rbl_AddOrEdit_New_Type_Value.SelectedValue);
            // TemplateUrl is copied only for AsCopyOfTemplate; for other types it stays at its
            // default even if the box held text.
            if (newExtension.ExtType == TelroMex.Business.Model.Extension.Type.AsCopyOfTemplate)
                // Extension Can create as AsCopyOfTemplate and so url should get
                newExtension.TemplateUrl = this.ucc_AddOrEdit_New_TemplateUrl.Value;
        }
        else
            newExtension.ExtType = TelroMex.Business.Model.Extension.Type.Undefined;
        
        // Set rest of extension atts
        newExtension.Ext = this.ucc_AddOrEdit_Ext.Value;
        newExtension.Name = this.ucc_AddOrEdit_Name.Value;
        newExtension.BigIconUrl = this.ucc_AddOrEdit_BigIconUrl.Value;
        newExtension.SmallIconUrl = this.ucc_AddOrEdit_SmallIconUrl.Value;
        newExtension.AllowUpload = this.ucc_AddOrEdit_Permission_Upload.Value;
        newExtension.AllowDownload = this.ucc_AddOrEdit_Permission_Download.Value;

        string message;
        // An empty hidden field means the panel was opened by imb_Add_Click.
        if (this.hf_AddOrEdit_Ext.Value == "")
            TelroMex.Business.Manager.Extension.Create(newExtension, out message);
        else
        {
            // Edit finds the row by ID and also writes Hidden, which the panel does not show.
            TelroMex.Business.Model.Extension storedExtension = TelroMex.Business.Manager.Extension.GetByExt(this.hf_AddOrEdit_Ext.Value);
            // The key field was read-only in edit mode, so Ext here matches the row found by the
            // hidden key.
            newExtension.ID = storedExtension.ID;
            newExtension.Hidden = storedExtension.Hidden;
            TelroMex.Business.Manager.Extension.Edit(newExtension, out message);
        }

        // Rebinding after the save shows the change, since Page_Load binds only on the first
        // request.
        this.ReloadGridView();
        this.pan_AddOrEdit.Visible = false;
    }

    protected void imb_Delete_Close_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Close panel
        this.pan_Delete.Visible = false;
        this.hf_Delete_Ext.Value = "";
    }

    protected void lib_Delete_Ok_Click(object sender, EventArgs e)
    {
        string message;
        // Delete takes the row's ID, so the stored row is first looked up by the key kept in
        // hf_Delete_Ext.
        TelroMex.Business.Manager.Extension.Delete(TelroMex.Business.Manager.Extension.GetByExt(this.hf_Delete_Ext.Value).ID, out message);

        this.ReloadGridView();
        this.pan_Delete.Visible = false;
    }

    #endregion

    /// <summary>
    /// Binds every extension GetAll returns; it runs on first load and after each save or delete.
    /// </summary>
    private void ReloadGridView()
    {
        // Fill GridView with content
        this.gv_Extensions.DataSource = TelroMex.Business.Manager.Extension.GetAll();
        this.gv_Extensions.DataBind();
    }

    private void GetExtensionTypes()
    {
        // Clearing first keeps repeated calls, one per edit or per check of the box, from stacking
        // duplicate items.
        this.rbl_AddOrEdit_New_Type_Value.Items.Clear();
        // Item text comes from resources while each value is the enum name, the form that the
        // string comparisons and ReturnType rely on.
        System.Web.UI.WebControls.ListItem typeAsTextBased = new System.Web.UI.WebControls.ListItem(Resources.dcCommon.dc_ExtType_AsTextBased, TelroMex.Business.Model.Extension.Type.AsTextBased.ToString());
        System.Web.UI.WebControls.ListItem typeAsActiveMasterForm = new System.Web.UI.WebControls.ListItem(Resources.dcCommon.dc_ExtType_AsActiveMasterForm, TelroMex.Business.Model.Extension.Type.AsActiveMasterForm.ToString());
        System.Web.UI.WebControls.ListItem typeAsActivePageForm = new System.Web.UI.WebControls.ListItem(Resources.dcCommon.dc_ExtType_AsActivePageForm, TelroMex.Business.Model.Extension.Type.AsActivePageForm.ToString());
        System.Web.UI.WebControls.ListItem typeAsCopyOfTemplate = new System.Web.UI.WebControls.ListItem(Resources.dcCommon.dc_ExtType_AsCopyOfTemplate, TelroMex.Business.Model.Extension.Type.AsCopyOfTemplate.ToString());

        this.rbl_AddOrEdit_New_Type_Value.Items.Add(typeAsTextBased);
        this.rbl_AddOrEdit_New_Type_Value.Items.Add(typeAsActiveMasterForm);
        this.rbl_AddOrEdit_New_Type_Value.Items.Add(typeAsActivePageForm);
        this.rbl_AddOrEdit_New_Type_Value.Items.Add(typeAsCopyOfTemplate);

        // Leaves a type always selected after filling, defaulting to AsTextBased.
        this.rbl_AddOrEdit_New_Type_Value.SelectedIndex = 0;
    }
}
