/*
 * Code-behind for a page that lists, creates, uploads, copies, moves and deletes files and folders
 * under a root virtual path. The current folder lives in the text of lab_SelectedPath, which every
 * listing, create, copy, move, delete and upload call reads, and which SetGoUpButton compares with
 * _RootPath. Click handlers show and hide panels, and the file work itself goes to the
 * business-layer FileManager, after which GridView1 is rebound. Copy/move and new-file are
 * multi-postback flows: an opening click stores state in a label or hidden fields, and a later
 * click reads that state back. Checked grid rows become a Name/Type table through
 * GetSelectedObjects.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;



public partial class System_Pages_Content_FileManager : System.Web.UI.Page
{
    #region Page and Controls

    /// <summary>
    /// Starting folder on first load. It is also the lower bound for the Go Up button and the
    /// containment root for uploads, so changing it moves all three.
    /// </summary>
    private string _RootPath = "~/Web";

    #region Main

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request. Later postbacks rely on the label keeping its path and
        // the hidden field keeping its value.
        if (!IsPostBack)
        {
            lab_SelectedPath.Text = _RootPath;
            RefreshGridView();
            SetGoUpButton();

            // Builds a list with a semicolon after every allowed extension. For example, allowed
            // "jpg" and "txt" give "jpg;txt;", and no allowed extensions give an empty string.
            string AllowUploadExtString = "";
            System.Collections.Generic.IList<TelroMex.Business.Model.Extension> allExt = TelroMex.Business.Manager.Extension.GetAll();
            for (int i = 0; i < allExt.Count; i++)
            {
                TelroMex.Business.Model.Extension ext = allExt[i];
                if (ext.AllowUpload)
                {
                    AllowUploadExtString = AllowUploadExtString + ext.Ext + ";";
                }
            }
            hf_UploadExtList.Value = AllowUploadExtString;
        }
    }

    #endregion
    #endregion

    #region GridView PageObjects

    #region GridView PageObjects Evenets handling
    protected void lib_Name_Click(object sender, EventArgs e)
    {
        // The as-cast yields null for any sender that is not a LinkButton, and then nothing
        // changes.
        LinkButton lib_Name = sender as LinkButton;

        if (lib_Name != null)
        {
            // Appends the clicked entry to the current path, so "~/Web" and "images" give
            // "~/Web/images". The grid is bound to the new path before the label is updated.
            string NewPath = (lab_SelectedPath.Text + "/" + lib_Name.CommandArgument);
            GridView1.DataSource = TelroMex.Business.Logic.FileManager.GetAllContent(NewPath);
            GridView1.DataBind();
            lab_SelectedPath.Text = NewPath;
            SetGoUpButton();
        }
    }
    #endregion

    #endregion

    #region Create New Folder

    #region Create New Folder Event Handling

    protected void imb_NewFolder_Click(object sender, ImageClickEventArgs e)
    {
        // Update is called explicitly so the partial-page panel re-renders with the new-folder
        // panel shown.
        pan_NewFolder.Visible = true;
        up_Content.Update();
    }

    #endregion

    #region Create New Folder Controls Event Handling

    protected void imb_NewFolder_Close_Click(object sender, ImageClickEventArgs e)
    {
        pan_NewFolder.Visible = false;
    }

    protected void lib_NewFolder_Create_Click(object sender, EventArgs e)
    {
        string info = "";
        // The out message is shown whatever happened, so success and failure both reach the user
        // only through info.
        TelroMex.Business.Logic.FileManager.CreateNewFolder(lab_SelectedPath.Text, ucc_NewFolder_Name.Value.ToString(), out info);
        pan_NewFolder.Visible = false;
        ucc_NewFolder_Name.Value = "";
        RefreshGridView();
        ucc_MessageBox.Visible = true;
        ucc_MessageBox.Text = info;
    }

    #endregion

    #endregion

    #region Copy and Move
    #region Copy and Move Event Handling

    #region Copy

    protected void imb_Copy_Click(object sender, ImageClickEventArgs e)
    {
        // The selection is read here only to decide whether to open the panel. The action itself
        // reads the checkboxes again when it runs.
        if (GetSelectedObjects().Rows.Count > 0)
        {
            // The title text doubles as the mode marker that lib_CopyOrMove_DoAction_Click
            // compares against the copy and move resource strings.
            lab_CopyOrMove_Title.Text = Resources.dcCommon.dc_Copy;
            lib_CopyOrMove_DoAction.Text = Resources.dcCommon.dc_Copy;
            pan_CopyOrMove.Visible = true;
        }
        else
        {
            ucc_MessageBox.Text = Resources.dcCommon.dc_PleaseSelectFilesOrFoldersToContinueWithAction;
            ucc_MessageBox.Visible = true;
        }

        up_Content.Update();
    }
    #endregion
    #region Move

    protected void imb_Move_Click(object sender, ImageClickEventArgs e)
    {
        if (GetSelectedObjects().Rows.Count > 0)
        {
            lab_CopyOrMove_Title.Text = Resources.dcCommon.dc_Move;
            lib_CopyOrMove_DoAction.Text = Resources.dcCommon.dc_Move;
            pan_CopyOrMove.Visible = true;
        }
        else
        {
            ucc_MessageBox.Text = Resources.dcCommon.dc_PleaseSelectFilesOrFoldersToContinueWithAction;
            ucc_MessageBox.Visible = true;
        }

        up_Content.Update();
    }
    #endregion

    #endregion

    #region Copy and Move Controls Event Handling

    protected void lib_CopyOrMove_DoAction_Click(object sender, EventArgs e)
    {
        // The same-folder test runs first. An empty tree selection differs from any non-empty
        // current path, so it falls through to the next check.
        if (lab_SelectedPath.Text == ucc_FileManager_TreeView.SelectedVirtualPath)
        {
            lab_CopyOrMove_MessageText.Text = Resources.dcCommon.dc_SourceFolderAndDestinationFolderAreTheSame;
            return;
        }

        if (ucc_FileManager_TreeView.SelectedVirtualPath == "")
        {
            lab_CopyOrMove_MessageText.Text = Resources.dcCommon.dc_PleaseSelectDestinationFolder;
            return;
        }

        // If the title matches neither copy nor move, no call is made, and the value stays 0 and
        // is reported in red.
        double ActionResultValue = 0;
        DataTable ResultDt = new DataTable();
        if (lab_CopyOrMove_Title.Text == Resources.dcCommon.dc_Copy)
        {
            TelroMex.Business.Logic.FileManager.CopyOrMove(
                GetSelectedObjects(), TelroMex.Business.Logic.FileManager.ActionToDo.Copy, lab_SelectedPath.Text, ucc_FileManager_TreeView.SelectedVirtualPath,
                Convert.ToBoolean(ucc_CopyOrMove_Overwrite.Value), out ResultDt, out ActionResultValue);
        }
        else if (lab_CopyOrMove_Title.Text == Resources.dcCommon.dc_Move)
        {
            TelroMex.Business.Logic.FileManager.CopyOrMove(
                GetSelectedObjects(), TelroMex.Business.Logic.FileManager.ActionToDo.Move, lab_SelectedPath.Text, ucc_FileManager_TreeView.SelectedVirtualPath, 
                Convert.ToBoolean(ucc_CopyOrMove_Overwrite.Value), out ResultDt, out ActionResultValue);
        }

        // After the action the view moves to the destination folder, not back to the source
        // folder.
        GridView1.DataSource = TelroMex.Business.Logic.FileManager.GetAllContent(ucc_FileManager_TreeView.SelectedVirtualPath);
        GridView1.DataBind();
        lab_SelectedPath.Text = ucc_FileManager_TreeView.SelectedVirtualPath;
        SetGoUpButton();

        // 100 means full success (green), values strictly between 0 and 100 mean partial success
        // (orange), and 0 means none (red). Any other value keeps the label's previous colour.
        if (ActionResultValue == 100)
            lab_CopyOrMove_MessageText.ForeColor = System.Drawing.Color.Green;
        else if (ActionResultValue < 100 && ActionResultValue > 0)
            lab_CopyOrMove_MessageText.ForeColor = System.Drawing.Color.Orange;
        else if (ActionResultValue == 0)
            lab_CopyOrMove_MessageText.ForeColor = System.Drawing.Color.Red;

        // The "F" format uses the culture's default decimal digits, so 66.6667 shows as "66.67"
        // under the invariant culture.
        lab_CopyOrMove_MessageText.Text = Resources.dcCommon.dc_RequestedActionDone + " : "+ ActionResultValue.ToString("F") +" %";
        lab_CopyOrMove_MessageText.Font.Bold = true;
        // Swapping the action button for the details button keeps the same action from being run
        // again from this panel until ShowDetails or Close restores it.
        lib_CopyOrMove_DoAction.Visible = false;
        lib_CopyOrMove_ShowDetails.Visible = true;
        gw_Result.DataSource = ResultDt;
        gw_Result.DataBind();
    }

    protected void lib_CopyOrMove_ShowDetails_Click(object sender, EventArgs e)
    {
        // Shows the result panel with the per-item table bound in the action handler, and resets
        // the copy/move panel for its next use.
        pan_CopyOrMove.Visible = false;
        lib_CopyOrMove_DoAction.Visible = true;
        lib_CopyOrMove_ShowDetails.Visible = false;
        lab_CopyOrMove_MessageText.Text = "";
        pan_Result.Visible = true;
    }

    protected void imb_CopyOrMove_Close_Click(object sender, ImageClickEventArgs e)
    {
        // Closing hides the panel, restores the action button and clears the message.
        pan_CopyOrMove.Visible = false;
        lib_CopyOrMove_DoAction.Visible = true;
        lab_CopyOrMove_MessageText.Text = "";
    }
    #endregion

    #endregion

    #region Delete
    #region Delete Event Handling

    protected void imb_Delete_Click(object sender, ImageClickEventArgs e)
    {
        if (GetSelectedObjects().Rows.Count > 0)
        {
            // Opens only the confirmation panel. Deletion happens in lib_Delete_Ok_Click, which
            // reads the checkboxes again.
            pan_Delete.Visible = true;
        }
        else
        {
            ucc_MessageBox.Text = Resources.dcCommon.dc_PleaseSelectFilesOrFoldersToContinueWithAction;
            ucc_MessageBox.Visible = true;
        }

        up_Content.Update();
    }

    #endregion

    #region Delete Controls Event Handling
    protected void imb_Delete_Close_Click(object sender, ImageClickEventArgs e)
    {
        pan_Delete.Visible = false;
    }

    protected void lib_Delete_Ok_Click(object sender, EventArgs e)
    {
        // Deletes whatever rows are checked at confirm time, relative to the current folder.
        TelroMex.Business.Logic.FileManager.Delete(GetSelectedObjects(), lab_SelectedPath.Text);
        pan_Delete.Visible = false;
        RefreshGridView();
    }

    #endregion


    #endregion

    #region Result Panel
    #region Result Panel Event Handling
    protected void imb_Result_Close_Click(object sender, ImageClickEventArgs e)
    {
        pan_Result.Visible = false;
    }
    #endregion

    #endregion

    #region Upload
    #region Upload Event Handling

    protected void afu_Upload_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
    {
        if (afu_Upload.HasFile)
        {
            // Path.GetFileName drops any client-supplied directory part, keeping only the name.
            string FileName = Path.GetFileName(afu_Upload.FileName);
            // Takes the text after the last dot, so "a.tar.gz" gives "gz". A name with no dot
            // gives index -1 + 1 = 0, so the whole name is used as the extension.
            string ext = FileName.Substring(FileName.LastIndexOf(".") + 1);
            TelroMex.Business.Model.Extension extObj = TelroMex.Business.Manager.Extension.GetByExt(ext);
            // The upload proceeds only if the extension is known and flagged AllowUpload.
            // Otherwise it is dropped without any message.
            if (extObj != null && extObj.AllowUpload && FileName.Length > 0)
            {
                // Forces exactly one trailing separator, so a sibling folder such as "WebX" cannot
                // pass the prefix test against "Web".
                string rootFullPath = Path.GetFullPath(Server.MapPath(_RootPath)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // GetFullPath collapses ".." segments, so the check below sees where the file
                // would really land.
                string targetFullPath = Path.GetFullPath(Server.MapPath(lab_SelectedPath.Text + "/" + FileName));
                // Case-insensitive prefix match. Targets outside the root are skipped silently.
                if (targetFullPath.StartsWith(rootFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    afu_Upload.SaveAs(targetFullPath);
                }
            }
        }
    }

    #endregion

    #region Upload Controls Event Handling

    protected void imb_Upload_Close_Click(object sender, ImageClickEventArgs e)
    {
        // The upload handler does not rebind the grid, so closing the upload panel is what shows
        // the new files.
        RefreshGridView();
        up_Content.Update();
    }
    #endregion
    #endregion

    #region New File

    #region New File Event Handling

    protected void imb_NewFile_Click(object sender, ImageClickEventArgs e)
    {
        pan_NewFile.Visible = true;
        pan_NewFile_Ext.Visible = true;
        // Offers only the extensions the business layer returns as creatable.
        DataList_NewFile.DataSource = TelroMex.Business.Manager.Extension.GetByCreateNew();
        DataList_NewFile.DataBind();
        up_Content.Update();
    }

    #endregion

    #region New File Controls Event Handling

    protected void imb_NewFile_Close_Click(object sender, ImageClickEventArgs e)
    {
        NewFile_ResetForm();
    }

    protected void DataList_NewFile_ItemCommand(object source, DataListCommandEventArgs e)
    {
        // The chosen type and extension go into hidden fields because Next and Create run on later
        // postbacks.
        DataList_NewFile.SelectedIndex = e.Item.ItemIndex;
        hf_NewFile_ExtType.Value = ((Label)DataList_NewFile.SelectedItem.FindControl("lb_ExtType")).Text;
        hf_NewFile_Ext.Value = ((Label)DataList_NewFile.SelectedItem.FindControl("lb_Ext")).Text;
        lib_NewFile_Next.Visible = true;
    }

    protected void lib_NewFile_Next_Click(object sender, EventArgs e)
    {
        pan_NewFile_Ext.Visible = false;
        pan_NewFile_Info.Visible = true;
        lib_NewFile_Next.Visible = false;
        lib_NewFile_Create.Visible = true;
        // Compares the stored text with the enum member names. The master-form type adds web part
        // zone and navigation options, the page-form type adds a page title, and other types show
        // only the basic info fields.
        if (hf_NewFile_ExtType.Value == TelroMex.Business.Model.Extension.Type.AsActiveMasterForm.ToString())
        {
            pan_NewFile_UseMasterPage.Visible = true;
            ucc_NewFile_UseWpZone.Visible = true;
            ucc_NewFile_UseNavigation.Visible = true;
        }
        else if (hf_NewFile_ExtType.Value == TelroMex.Business.Model.Extension.Type.AsActivePageForm.ToString())
        {
            ucc_NewFile_PageTitle.Visible = true;
            pan_NewFile_UseMasterPage.Visible = true;
        }
    }

    protected void lib_NewFile_Create_Click(object sender, EventArgs e)
    {
        string result = "";
        // If the stored type matches none of the four branches, no file is created and result
        // stays empty, so the message box shows blank text.
        if (hf_NewFile_ExtType.Value == TelroMex.Business.Model.Extension.Type.AsTextBased.ToString())//text file
        {
            TelroMex.Business.Logic.FileManager.CreateNewTextFile(lab_SelectedPath.Text, ucc_NewFile_Name.Value.ToString(), hf_NewFile_Ext.Value, out result);
        }
        else if (hf_NewFile_ExtType.Value == TelroMex.Business.Model.Extension.Type.AsCopyOfTemplate.ToString())//template file
        {
            TelroMex.Business.Logic.FileManager.CreateNewTemplateFile(lab_SelectedPath.Text, ucc_NewFile_Name.Value.ToString(), hf_NewFile_Ext.Value, out result);
        }
        else if (hf_NewFile_ExtType.Value == TelroMex.Business.Model.Extension.Type.AsActiveMasterForm.ToString())//master page
        {
            TelroMex.Business.Logic.FileManager.CreateNewFormAsMaster(lab_SelectedPath.Text, ucc_NewFile_Name.Value.ToString(), hf_NewFile_Ext.Value,
                cb_NewFile_UseMasterPage_Value.Checked, ucc_NewFile_UseWpZone.Value, ucc_NewFile_UseNavigation.Value, ucc_NewFile_MasterPagePath.Value.ToString(), out result);
        }
        else if (hf_NewFile_ExtType.Value == TelroMex.Business.Model.Extension.Type.AsActivePageForm.ToString())//page file
        {
            TelroMex.Business.Logic.FileManager.CreateNewFormAsPage(lab_SelectedPath.Text, ucc_NewFile_Name.Value.ToString(), hf_NewFile_Ext.Value,
                ucc_NewFile_PageTitle.Value.ToString(), cb_NewFile_UseMasterPage_Value.Checked, ucc_NewFile_MasterPagePath.Value.ToString(), out result);
        }

        // Resetting before the rebind clears the hidden fields, so a stray second Create click
        // matches no branch.
        NewFile_ResetForm();
        RefreshGridView();
        ucc_MessageBox.Visible = true;
        ucc_MessageBox.Text = result;
    }

    #endregion

    #endregion

    #region New File Form Controls

    protected void cb_NewFile_UseMasterPage_Value_CheckedChanged(object sender, EventArgs e)
    {
        // The master page path is shown and required only while the checkbox is ticked. Using a
        // master page also hides the web part zone option.
        ucc_NewFile_MasterPagePath.Visible = cb_NewFile_UseMasterPage_Value.Checked;
        ucc_NewFile_MasterPagePath.IsReq = cb_NewFile_UseMasterPage_Value.Checked;

        if (cb_NewFile_UseMasterPage_Value.Checked)
            ucc_NewFile_UseWpZone.Visible = false;
        else
            ucc_NewFile_UseWpZone.Visible = true;
    }

    #endregion

    #region Common Code
    private void SetGoUpButton()
    {
        // Exact string comparison, so "~/Web/" would not count as the root and would leave Go Up
        // enabled.
        if (lab_SelectedPath.Text == _RootPath)
        {
            this.imb_GoUp.Enabled = false;
        }
        else
        {
            this.imb_GoUp.Enabled = true;
        }
    }

    protected void imb_GoUp_Click(object sender, ImageClickEventArgs e)
    {
        // The parent comes from the business layer and is not checked against the root here.
        // Staying inside the root depends on the button being disabled at the root.
        string path = TelroMex.Business.Logic.FileManager.GetParentPath(lab_SelectedPath.Text);
        GridView1.DataSource = TelroMex.Business.Logic.FileManager.GetAllContent(path);
        GridView1.DataBind();
        lab_SelectedPath.Text = path;
        SetGoUpButton();
        up_Content.Update();
    }

    /// <summary>
    /// Builds a two-column string table (Name, Type) from the checked rows of the grid as currently
    /// bound. With nothing checked it returns an empty table, which callers test through
    /// Rows.Count.
    /// </summary>
    private DataTable GetSelectedObjects()
    {
        DataTable selectedObjects = new DataTable();
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Name";
        selectedObjects.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Type";
        selectedObjects.Columns.Add(dc);

        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            GridViewRow row = GridView1.Rows[i];

            CheckBox cb = (CheckBox)row.FindControl("cb_SelectedRow");
            // A row without the checkbox template gives null and is skipped rather than failing.
            if (cb != null && cb.Checked)
            {
                LinkButton lib_Name = (LinkButton)row.FindControl("lib_Name");
                Label lab_Type = (Label)row.FindControl("lab_Type");

                DataRow objdr = selectedObjects.NewRow();
                objdr["Name"] = lib_Name.Text;
                objdr["Type"] = lab_Type.Text;
                selectedObjects.Rows.Add(objdr);
            }
        }
        return selectedObjects;
    }

    /// <summary>
    /// Returns every new-file control and hidden field to its initial state, both after Create and
    /// on Close.
    /// </summary>
    private void NewFile_ResetForm()
    {
        pan_NewFile.Visible = false;
        pan_NewFile_Ext.Visible = false;
        DataList_NewFile.SelectedIndex = -1;
        lib_NewFile_Next.Visible = false;
        pan_NewFile_Info.Visible = false;
        ucc_NewFile_Name.Value = "";
        ucc_NewFile_PageTitle.Value = "";
        ucc_NewFile_PageTitle.Visible = false;
        pan_NewFile_UseMasterPage.Visible = false;
        cb_NewFile_UseMasterPage_Value.Checked = false;
        ucc_NewFile_MasterPagePath.Visible = false;
        ucc_NewFile_MasterPagePath.IsReq = false;
        ucc_NewFile_UseWpZone.Visible = false;
        ucc_NewFile_UseNavigation.Visible = false;
        hf_NewFile_ExtType.Value = "";
        hf_NewFile_Ext.Value = "";
    }

    private void RefreshGridView()
    {
        // Rebinds from the label, so any handler that changes the folder must set lab_SelectedPath
        // before calling this.
        GridView1.DataSource = TelroMex.Business.Logic.FileManager.GetAllContent(lab_SelectedPath.Text);
        GridView1.DataBind();
    }
    #endregion
}
