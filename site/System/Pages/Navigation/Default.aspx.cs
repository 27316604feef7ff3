/*
 * Code-behind for a page that edits a site map shown in a tree view, passing each add, edit and
 * delete through Manager.SiteMap. Selecting a tree node shows the node buttons, and each reload
 * hides them again. Add and edit share one form panel, and the form's title label records which
 * mode is open. The Ok handler reads that label to choose between creating a root, creating a
 * child and editing, then clears the form and rebinds the tree.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Manager = alleZa.Business.Manager;

public partial class System_Pages_Navigation_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void imb_AddRoot_Click(object sender, ImageClickEventArgs e)
    {
        // The tree is rebound before the form opens, and the Ok handler creates a root only when
        // no tree node is selected.
        ReloadTreeView();

        imb_Add.Visible = imb_Delete.Visible = imb_Edit.Visible = false;

        pan_AddOrEdit.Visible = true;
        lab_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
        lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
    }

    protected void imb_Add_Click(object sender, ImageClickEventArgs e)
    {
        pan_AddOrEdit.Visible = true;
        lab_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
        lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
    }

    protected void imb_Edit_Click(object sender, ImageClickEventArgs e)
    {
        pan_AddOrEdit.Visible = true;
        lab_AddOrEdit_Title.Text = Resources.dcCommon.dc_Edit;
        lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;

        // The tree's selected value is the node Guid, which is used here to load the stored node
        // and fill the form.
        alleZa.Business.Model.SiteMapNode node = Manager.SiteMap.GetByGuid(tv_SiteMap.SelectedValue);
        string text = node.Title;
        string link = node.Url;
        string tooltip = node.Description;
        string target = node.Target;
        string imagepath = node.ImageUrl;

        ucc_AddOrEdit_Text.Value = text;
        ucc_AddOrEdit_Link.Value = link;
        ucc_AddOrEdit_ToolTip.Value = tooltip;
        ddl_AddOrEdit_Target_Value.SelectedValue = target;
        ucc_AddOrEdit_ImagePath.Value = imagepath;
    }

    protected void imb_Delete_Click(object sender, ImageClickEventArgs e)
    {
        pan_Delete.Visible = true;
    }

    protected void imb_Delete_Close_Click(object sender, ImageClickEventArgs e)
    {
        pan_Delete.Visible = false;
    }

    protected void lib_Delete_Ok_Click(object sender, EventArgs e)
    {
        // The node is removed by the same selected Guid, then the tree is rebound so it no longer
        // shows the node.
        Manager.SiteMap.Delete(tv_SiteMap.SelectedValue);
        ReloadTreeView();
        pan_Delete.Visible = false;
    }

    protected void imb_AddOrEdit_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetAddOrEdit();
        pan_AddOrEdit.Visible = false;
    }

    protected void lib_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
        // A new object is built for both modes, so an edit sends all five fields from the form and
        // not the stored node.
        alleZa.Business.Model.SiteMapNode node = new alleZa.Business.Model.SiteMapNode();
        node.Title = ucc_AddOrEdit_Text.Value;
        node.Url = ucc_AddOrEdit_Link.Value;
        node.Description = ucc_AddOrEdit_ToolTip.Value;
        node.Target = ddl_AddOrEdit_Target_Value.SelectedValue;
        node.ImageUrl = ucc_AddOrEdit_ImagePath.Value;

        // The mode comes from the title text; after ResetAddOrEdit the title is "", so neither
        // branch runs and only the reload happens.
        if (lab_AddOrEdit_Title.Text == Resources.dcCommon.dc_Add)
        {
            if (tv_SiteMap.SelectedNode == null)
            {
                Manager.SiteMap.CreateRoot(node);
            }
            else
            {
                node.ParentNodeGuid = tv_SiteMap.SelectedNode.Value;
                Manager.SiteMap.Create(node);
            }
        }
        else if (lab_AddOrEdit_Title.Text == Resources.dcCommon.dc_Edit)
        {
            // Setting the selected node's Guid tells Edit which stored node these form values
            // belong to.
            node.Guid = tv_SiteMap.SelectedNode.Value;
            Manager.SiteMap.Edit(node);
        }

        ResetAddOrEdit();
        ReloadTreeView();
    }

    private void ReloadTreeView()
    {
        tv_SiteMap.DataBind();
        tv_SiteMap.ExpandAll();
        // Rebinding drops the tree selection, so the node actions wait for a new one.
        imb_Add.Visible = imb_Delete.Visible = imb_Edit.Visible = false;
    }

    /// <summary>
    /// Clearing the title also clears the add or edit mode that the Ok handler checks.
    /// </summary>
    private void ResetAddOrEdit()
    {
        lab_AddOrEdit_Title.Text = "";
        lib_AddOrEdit_Ok.Text = "";
        ucc_AddOrEdit_Text.Value = "";
        ucc_AddOrEdit_Link.Value = "";
        ucc_AddOrEdit_ToolTip.Value = "";
        ucc_AddOrEdit_ImagePath.Value = "";
        pan_AddOrEdit.Visible = false;
    }

    /// <summary>
    /// Selecting a node shows the add-child, edit and delete buttons, which all act on that node.
    /// </summary>
    protected void tv_SiteMap_SelectedNodeChanged(object sender, EventArgs e)
    {
        imb_Add.Visible = imb_Delete.Visible = imb_Edit.Visible = true;
    }
}
