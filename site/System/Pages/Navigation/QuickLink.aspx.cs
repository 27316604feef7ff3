/*
 * Manages groups of quick links (QuickLinks) and the links in each group (QuickLink) through two
 * grids and four dialog panels that are shown or hidden by setting Visible. The group grid is
 * bound on the first request, and picking a group's details, edit or delete button stores its id
 * in hf_QuickLinks_SelectedId and lists its links in the second grid. Hidden fields carry the
 * selected ids from one postback to the next, and an empty id makes an OK button create a record
 * instead of editing one. Every link handler reads the selected group id, so a group must be
 * picked before its links can be changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelroMex.Business.Model;
using QuickLinksManager = TelroMex.Business.Manager.QuickLinks;
using QuickLinkManager = TelroMex.Business.Manager.QuickLink;

public class System_Pages_Navigation_QuickLink : System.Web.UI.Page
{
    protected Image img_Title;
    protected Label lab_Title;
    protected ImageButton imb_QuickLinks_Add;
    protected UpdatePanel up_Title;
    protected GridView gv_QuickLinks;
    /// <summary>
    /// Id of the selected group as a string, or empty when no group is selected or a new group is
    /// being added; the group OK handler uses the empty value to choose Create over Edit.
    /// </summary>
    protected HiddenField hf_QuickLinks_SelectedId;
    protected Label lab_QuickLinks_AddOrEdit_Title;
    protected ImageButton imb_QuickLinks_AddOrEdit_Close;
    protected System_Controls_FieldTemplates_SinglelineText ucc_QuickLinks_AddOrEdit_Name;
    protected System_Controls_FieldTemplates_MultilineText ucc_QuickLinks_AddOrEdit_Description;
    protected System_Controls_FieldTemplates_Boolean ucc_QuickLinks_AddOrEdit_Active;
    protected LinkButton lib_QuickLinks_AddOrEdit_Ok;
    protected Panel pan_QuickLinks_AddOrEdit;
    protected Label lab_QuickLinks_Delete_Title;
    protected ImageButton imb_QuickLinks_Delete_Close;
    protected System_Controls_FieldTemplates_MessageText ucc_QuickLinks_Delete_Text;
    protected LinkButton lib_QuickLinks_Delete_Ok;
    protected Panel pan_QuickLinks_Delete;
    protected Image img_QuickLink_Title;
    protected Label lab_QuickLink_Title;
    protected ImageButton imb_QuickLink_Add;
    protected UpdatePanel up_QuickLink_Title;
    protected Panel pan_QuickLink_Title;
    protected GridView gv_QuickLink;
    protected Label lab_QuickLink_AddOrEdit_Title;
    protected ImageButton imb_QuickLink_AddOrEdit_Close;
    protected System_Controls_FieldTemplates_SinglelineText ucc_QuickLink_AddOrEdit_Title;
    protected System_Controls_FieldTemplates_HyperLink ucc_QuickLink_AddOrEdit_Url;
    protected System_Controls_FieldTemplates_MultilineText ucc_QuickLink_AddOrEdit_Description;
    protected Label lab_QuickLink_AddOrEdit_Target_Title;
    protected DropDownList ddl_QuickLink_AddOrEdit_Target_Value;
    protected LinkButton lib_QuickLink_AddOrEdit_Ok;
    /// <summary>
    /// Id of the link in the add/edit dialog; empty means the OK button creates a new link in the
    /// selected group.
    /// </summary>
    protected HiddenField hf_QuickLink_AddOrEdit_Id;
    protected Panel pan_QuickLink_AddOrEdit;
    protected Label lab_QuickLink_Delete_Title;
    protected ImageButton imb_QuickLink_Delete_Close;
    protected System_Controls_FieldTemplates_MessageText ucc_QuickLink_Delete_Text;
    protected LinkButton lib_QuickLink_Delete_Ok;
    /// <summary>
    /// Id of the link waiting for delete confirmation, set by the row's delete button and read by
    /// the confirm handler.
    /// </summary>
    protected HiddenField hf_QuickLink_Delete_Id;
    protected Panel pan_QuickLink_Delete;
    protected UpdatePanel up_QuickLinks;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request binds the group grid here; on postbacks the handlers rebind
        // whichever grids their changes affect.
        if (!IsPostBack)
        {
            LoadQuickLinks();
        }
    }

    private void LoadQuickLinks()
    {
        gv_QuickLinks.DataSource = QuickLinksManager.GetAll();
        gv_QuickLinks.DataBind();
    }

    /// <summary>
    /// Shows the link panel for one group: its heading names the group and its grid lists that
    /// group's links.
    /// </summary>
    private void LoadQuickLink(int _QuickLinksId)
    {
        pan_QuickLink_Title.Visible = true;

        QuickLinks _QuickLinks = QuickLinksManager.GetByID(_QuickLinksId);
        // The label renders its text as HTML so the <strong> tag works, which is why the
        // user-entered name is HTML-encoded first.
        lab_QuickLink_Title.Text = Resources.dcCommon.dc_DetailsFor + " <strong>" + HttpUtility.HtmlEncode(_QuickLinks.Name) + "</strong>";
        gv_QuickLink.DataSource = QuickLinkManager.GetByQuickLinks(_QuickLinksId);
        gv_QuickLink.DataBind();
    }

    private void ResetQuickLinksAddOrEdit()
    {
        pan_QuickLinks_AddOrEdit.Visible = false;
        lab_QuickLinks_AddOrEdit_Title.Text = "";
        lib_QuickLinks_AddOrEdit_Ok.Text = "";
        // Closing the dialog also clears the selected group id, which the link handlers read to
        // find their group, so the group's link list closes with it.
        hf_QuickLinks_SelectedId.Value = "";
        pan_QuickLink_Title.Visible = false;
        ucc_QuickLinks_AddOrEdit_Active.Value = false;
        ucc_QuickLinks_AddOrEdit_Description.Value = "";
        ucc_QuickLinks_AddOrEdit_Name.Value= "";
    }

    private void ResetQuickLinksDelete()
    {
        pan_QuickLinks_Delete.Visible = false;
        hf_QuickLinks_SelectedId.Value = "";
        pan_QuickLink_Title.Visible = false;
    }

    private void ResetQuickLinkAddOrEdit()
    {
        pan_QuickLink_AddOrEdit.Visible = false;
        lab_QuickLink_AddOrEdit_Title.Text = "";
        lib_QuickLink_AddOrEdit_Ok.Text = "";
        // Clearing this id makes the next OK in the link dialog create a link rather than edit the
        // last one opened.
        hf_QuickLink_AddOrEdit_Id.Value = "";
        ucc_QuickLink_AddOrEdit_Description.Value = "";
        ucc_QuickLink_AddOrEdit_Title.Value = "";
        ucc_QuickLink_AddOrEdit_Url.Value = "";
        // A DropDownList throws if SelectedValue is set to a value that is not among its items, so
        // "_self" must be one of the target options.
        ddl_QuickLink_AddOrEdit_Target_Value.SelectedValue = "_self";
    }

    private void ResetQuickLinkDelete()
    {
        pan_QuickLink_Delete.Visible = false;
        hf_QuickLink_Delete_Id.Value = "";
    }

    /// <summary>
    /// Stamps the selected group with the current time and user, then rebinds the group grid. It
    /// needs hf_QuickLinks_SelectedId to hold a number, because Convert.ToInt32 throws a
    /// FormatException on an empty string.
    /// </summary>
    private void QuickLinksModified()
    {
        //Update Modified time for QuickLinks
        QuickLinks _QuickLinks = QuickLinksManager.GetByID(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
        _QuickLinks.Modified = DateTime.Now;
        _QuickLinks.ModifiedBy = this.Page.User.Identity.Name;
        QuickLinksManager.Edit(_QuickLinks);
        
        LoadQuickLinks();
    }

    protected void imb_QuickLinks_Add_Click(object sender, ImageClickEventArgs e)
    {
        pan_QuickLinks_AddOrEdit.Visible = true;
        lab_QuickLinks_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
        lib_QuickLinks_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
        // An empty selected id puts the group dialog into create mode; the link grid is emptied as
        // well, since no group is selected any more.
        hf_QuickLinks_SelectedId.Value = "";

        pan_QuickLink_Title.Visible = false;
        gv_QuickLink.DataSource = null;
        gv_QuickLink.DataBind();
    }

    protected void imb_QuickLinks_AddOrEdit_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetQuickLinksAddOrEdit();
    }

    protected void lib_QuickLinks_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
        QuickLinks _QuickLinks = new QuickLinks();
        // Editing loads the stored group first, so fields the dialog does not show keep their
        // values when it is saved.
        if (hf_QuickLinks_SelectedId.Value != "")
        {
            _QuickLinks = QuickLinksManager.GetByID(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
        }
        _QuickLinks.Active = ucc_QuickLinks_AddOrEdit_Active.Value;
        _QuickLinks.Description = ucc_QuickLinks_AddOrEdit_Description.Value;
        _QuickLinks.Name = ucc_QuickLinks_AddOrEdit_Name.Value;

        // Created and CreatedBy are set only for new groups, and Modified and ModifiedBy only for
        // existing ones.
        if (hf_QuickLinks_SelectedId.Value == "")
        {
            _QuickLinks.Created = DateTime.Now;
            _QuickLinks.CreatedBy = this.Page.User.Identity.Name;
            QuickLinksManager.Create(_QuickLinks);
        }
        else
        {
            _QuickLinks.Modified = DateTime.Now;
            _QuickLinks.ModifiedBy = this.Page.User.Identity.Name;
            QuickLinksManager.Edit(_QuickLinks);
        }
        ResetQuickLinksAddOrEdit();
        LoadQuickLinks();
    }

    protected void imb_QuickLinks_Delete_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetQuickLinksDelete();
    }

    protected void lib_QuickLinks_Delete_Ok_Click(object sender, EventArgs e)
    {
        // Deletes the group whose id the delete button stored; the link panel and grid are then
        // cleared because that group no longer exists.
        QuickLinksManager.Delete(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
        ResetQuickLinksDelete();
        LoadQuickLinks();
        pan_QuickLink_Title.Visible = false;
        hf_QuickLinks_SelectedId.Value = "";
        gv_QuickLink.DataSource = null;
        gv_QuickLink.DataBind();
    }

    protected void imb_QuickLinks_Details_Click(object sender, ImageClickEventArgs e)
    {
        // The row's CommandArgument holds the group id, and it is kept in the hidden field so
        // later postbacks for links know their group.
        hf_QuickLinks_SelectedId.Value = ((ImageButton)sender).CommandArgument;
        LoadQuickLink(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
    }

    protected void imb_QuickLinks_Edit_Click(object sender, ImageClickEventArgs e)
    {
        hf_QuickLinks_SelectedId.Value = ((ImageButton)sender).CommandArgument;
        int _QuickLinksId = Convert.ToInt32(hf_QuickLinks_SelectedId.Value);
        // Opening a group for editing also shows its links beside the form.
        LoadQuickLink(_QuickLinksId);

        QuickLinks _QuickLinks = QuickLinksManager.GetByID(_QuickLinksId);
        pan_QuickLinks_AddOrEdit.Visible = true;
        lab_QuickLinks_AddOrEdit_Title.Text = Resources.dcCommon.dc_Edit;
        lib_QuickLinks_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;
        ucc_QuickLinks_AddOrEdit_Active.Value = _QuickLinks.Active;
        ucc_QuickLinks_AddOrEdit_Description.Value = _QuickLinks.Description;
        ucc_QuickLinks_AddOrEdit_Name.Value = _QuickLinks.Name;
    }

    protected void imb_QuickLinks_Delete_Click(object sender, ImageClickEventArgs e)
    {
        hf_QuickLinks_SelectedId.Value = ((ImageButton)sender).CommandArgument;
        int _QuickLinksId = Convert.ToInt32(hf_QuickLinks_SelectedId.Value);
        // The group's links are shown under the confirmation panel, so the user sees what belongs
        // to the group before deleting it.
        LoadQuickLink(_QuickLinksId);
        pan_QuickLinks_Delete.Visible = true;
    }

    /// <summary>
    /// Only the dialog is opened here; hf_QuickLink_AddOrEdit_Id keeps whatever value it holds, and
    /// the reset that runs after each save or close is what leaves it empty for a new link.
    /// </summary>
    protected void imb_QuickLink_Add_Click(object sender, ImageClickEventArgs e)
    {
        pan_QuickLink_AddOrEdit.Visible = true;
        lab_QuickLink_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
        lib_QuickLink_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
    }

    protected void imb_QuickLink_AddOrEdit_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetQuickLinkAddOrEdit();
    }

    protected void lib_QuickLink_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
       QuickLink _QuickLink = new QuickLink();
       if (hf_QuickLink_AddOrEdit_Id.Value != "")
       {
           // An existing link is loaded so that its Ordering and group id stay unchanged when only
           // the dialog's fields are written back.
           _QuickLink = QuickLinkManager.GetByID(Convert.ToInt32(hf_QuickLink_AddOrEdit_Id.Value));
       }
       _QuickLink.Description = ucc_QuickLink_AddOrEdit_Description.Value;
       _QuickLink.Target = ddl_QuickLink_AddOrEdit_Target_Value.SelectedValue;
       _QuickLink.Title = ucc_QuickLink_AddOrEdit_Title.Value;
       _QuickLink.Url = ucc_QuickLink_AddOrEdit_Url.Value;

       if (hf_QuickLink_AddOrEdit_Id.Value == "")
       {
           IList<QuickLink> ql = QuickLinkManager.GetByQuickLinks(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
           // A new link goes to the end of its group: its Ordering is one more than the highest
           // the group already has, 0 in an empty group. For example, a group holding links
           // ordered 0, 2 and 3 gives the new link 4.
           _QuickLink.Ordering = (ql.Max(c => c.Ordering) ?? -1) + 1;
           // The new link joins the group held in hf_QuickLinks_SelectedId, the same group whose
           // link grid is currently shown.
           _QuickLink.ID_QuickLinks = Convert.ToInt32(hf_QuickLinks_SelectedId.Value);
           QuickLinkManager.Create(_QuickLink);
       }
       else
       {
           QuickLinkManager.Edit(_QuickLink);
       }

       ResetQuickLinkAddOrEdit();
       // The reset leaves the selected group id alone, so the group's link list can be reloaded
       // right after it.
       LoadQuickLink(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));

    }

    protected void imb_QuickLink_Delete_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetQuickLinkDelete();
    }

    protected void lib_QuickLink_Delete_Ok_Click(object sender, EventArgs e)
    {
        // The id comes from the hidden field filled by imb_QuickLink_Delete_Click, not from the
        // clicked button.
        int _QuickLinkId = Convert.ToInt32(hf_QuickLink_Delete_Id.Value);
        QuickLinkManager.Delete(_QuickLinkId);
        
        ResetQuickLinkDelete();
        LoadQuickLink(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
        // The link list is reloaded first, then the group is stamped as modified and the group
        // grid is rebound with its new time.
        QuickLinksModified();
    }

    protected void imb_QuickLink_MoveUp_Click(object sender, ImageClickEventArgs e)
    {    
        // Only this link's Ordering changes, raised by one; the other links in the group keep
        // theirs. For example, a link at 2 moves to 3 even if another link already has 3.
        int _QuickLinkId = Convert.ToInt32(((ImageButton)sender).CommandArgument);
        QuickLink _QuickLink = QuickLinkManager.GetByID(_QuickLinkId);
        _QuickLink.Ordering = _QuickLink.Ordering + 1;
        QuickLinkManager.Edit(_QuickLink);

        LoadQuickLink(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
        QuickLinksModified();
    }

    protected void imb_QuickLink_MoveDown_Click(object sender, ImageClickEventArgs e)
    {
        int _QuickLinkId = Convert.ToInt32(((ImageButton)sender).CommandArgument);
        QuickLink _QuickLink = QuickLinkManager.GetByID(_QuickLinkId);
        // Lowers this link's Ordering by one, with no lower bound and no change to its neighbours;
        // a link at 0 goes to -1.
        _QuickLink.Ordering = _QuickLink.Ordering - 1;   
        QuickLinkManager.Edit(_QuickLink);

        LoadQuickLink(Convert.ToInt32(hf_QuickLinks_SelectedId.Value));
        QuickLinksModified();
    }

    protected void imb_QuickLink_Edit_Click(object sender, ImageClickEventArgs e)
    {
        // Storing the id switches the link dialog's OK button from create to edit for this link.
        hf_QuickLink_AddOrEdit_Id.Value = ((ImageButton)sender).CommandArgument;
        int _QuickLinkId = Convert.ToInt32(hf_QuickLink_AddOrEdit_Id.Value);
        QuickLink _QuickLink = QuickLinkManager.GetByID(_QuickLinkId);

        pan_QuickLink_AddOrEdit.Visible = true;
        lab_QuickLink_AddOrEdit_Title.Text = Resources.dcCommon.dc_Edit;
        lib_QuickLink_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;
        ucc_QuickLink_AddOrEdit_Description.Value = _QuickLink.Description;
        ucc_QuickLink_AddOrEdit_Title.Value = _QuickLink.Title;
        ucc_QuickLink_AddOrEdit_Url.Value = _QuickLink.Url;
        // The stored Target must match one of the dropdown's items, or setting SelectedValue
        // throws.
        ddl_QuickLink_AddOrEdit_Target_Value.SelectedValue = _QuickLink.Target;
    }

    protected void imb_QuickLink_Delete_Click(object sender, ImageClickEventArgs e)
    {
        // Only the id is stored and the confirmation panel opened; the link is deleted when the
        // user confirms.
        hf_QuickLink_Delete_Id.Value = ((ImageButton)sender).CommandArgument;
        int _QuickLinkId = Convert.ToInt32(hf_QuickLink_Delete_Id.Value);
        pan_QuickLink_Delete.Visible = true;
    }
}
