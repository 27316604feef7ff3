/*
 * Provides a page for managing blogs: listing them, adding, editing and deleting them, keeping
 * each blog's categories, and listing, adding, editing and deleting the posts of one selected
 * blog. State survives postbacks in hidden fields. hf_Blog_SelectedId names the current blog, and
 * an empty value there means a new blog. The post fields hold the post being edited or the one
 * awaiting deletion. Row buttons copy their CommandArgument into these fields and open a panel,
 * then the Ok handlers read the fields, save through the Blog, BlogPost and BlogCategory managers,
 * reset the panel and rebind the grids. Category and post handlers convert hf_Blog_SelectedId to
 * an int, so a blog must be picked through its Posts or Edit button before they run.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelroMex.Business.Manager;
using Model = TelroMex.Business.Model;
using System.Collections.Generic;

public partial class System_Pages_Content_BlogManager : System.Web.UI.Page
{

    #region Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // The blog grid is bound only on the first request; on postbacks it keeps its view state,
        // and each handler that changes blogs calls LoadBlog itself.
        if (!IsPostBack)
        {
            LoadBlog();
        }
    }

    private void LoadBlog()
    {
        gv_Blog.DataSource = Blog.GetAll();
        gv_Blog.DataBind();
    }
    /// <summary>
    /// Shows the posts panel for one blog. Only the blog name is HTML-encoded, because the resource
    /// prefix and the strong tags are meant to render as markup.
    /// </summary>
    private void LoadBlogPost(int _BlogId)
    {
        pan_BlogPost_Title.Visible = true;
        Model.Blog _Blog = Blog.GetByID(_BlogId);
        // For example, a blog named "A&B" appears bold as "A&amp;B" in the source and as "A&B" on
        // screen.
        lab_BlogPost_Title.Text = Resources.dcCommon.dc_PostsFor + " <strong>" + HttpUtility.HtmlEncode(_Blog.Name) + "</strong>";
        gv_BlogPost.DataSource = BlogPost.GetByBlog(_BlogId);
        gv_BlogPost.DataBind();
    }
    #endregion
    #region Reset

    /// <summary>
    /// Hides the blog form and clears its fields. This also clears hf_Blog_SelectedId, which the
    /// category and post handlers read as the current blog, so the posts list closes with it.
    /// </summary>
    private void ResetBlogAddOrEdit()
    {
        pan_Blog_AddOrEdit.Visible = false;
        lab_Blog_AddOrEdit_Title.Text = "";
        lib_Blog_AddOrEdit_Ok.Text = "";
        hf_Blog_SelectedId.Value = "";
        pan_BlogPost_Title.Visible = false;
        ucc_Blog_AddOrEdit_Description.Value = "";
        ucc_Blog_AddOrEdit_Name.Value = "";
    }
    /// <summary>
    /// Clearing the selected id here also closes the posts panel, because the post handlers read
    /// that id.
    /// </summary>
    private void ResetBlogDelete()
    {
        pan_Blog_Delete.Visible = false;
        hf_Blog_SelectedId.Value = "";
        pan_BlogPost_Title.Visible = false;
    }

    /// <summary>
    /// An empty post id makes the next post Ok create a post. The category dropdown is emptied and
    /// is refilled each time the post form opens.
    /// </summary>
    private void ResetBlogPostAddOrEdit()
    {
        pan_BlogPost_AddOrEdit.Visible = false;
        lab_BlogPost_AddOrEdit_Title.Text = "";
        lib_BlogPost_AddOrEdit_Ok.Text = "";
        hf_BlogPost_AddOrEdit_Id.Value = "";
        ucc_BlogPost_AddOrEdit_Description.Value = "";
        ucc_BlogPost_AddOrEdit_Title.Value = "";
        ucc_BlogPost_AddOrEdit_Text.Value = "";
        ddl_BlogPost_AddOrEdit_Cateogry_Value.Items.Clear();
    }

    private void ResetBlogPostDelete()
    {
        pan_BlogPost_Delete.Visible = false;
        hf_BlogPost_Delete_Id.Value = "";
    }

    #endregion
    #region Modified
    /// <summary>
    /// Stamps the selected blog with the current time and user after a change to one of its posts,
    /// then rebinds the blog grid so the new stamp shows. hf_Blog_SelectedId must still hold the
    /// blog id.
    /// </summary>
    private void BlogModified()
    {
        Model.Blog _Blog = Blog.GetByID(Convert.ToInt32(hf_Blog_SelectedId.Value));
        _Blog.Modified = DateTime.Now;
        _Blog.ModifiedBy = Page.User.Identity.Name;
        Blog.Edit(_Blog);
        LoadBlog();
    }
    #endregion
    #region BlogCategory Load
    /// <summary>
    /// Fills the category list box in the blog form with the selected blog's categories, showing
    /// Title and keeping ID as the value. Clearing first keeps items from piling up across rebinds.
    /// </summary>
    private void LoadBlogCagetoriesInListBox()
    {
        lsb_Blog_AddOrEdit_Categories_Value.Items.Clear();
        IList<Model.BlogCategory> _BlogCategory = BlogCategory.GetByBlog(Convert.ToInt32(hf_Blog_SelectedId.Value));
        lsb_Blog_AddOrEdit_Categories_Value.DataSource = _BlogCategory;
        lsb_Blog_AddOrEdit_Categories_Value.DataTextField = "Title";
        lsb_Blog_AddOrEdit_Categories_Value.DataValueField = "ID";
        lsb_Blog_AddOrEdit_Categories_Value.DataBind();
    }
    /// <summary>
    /// Same data as the list box, but for the post form's dropdown, whose selected value becomes
    /// the post's category.
    /// </summary>
    private void LoadBlogCagetoriesInLDropDownList()
    {
        ddl_BlogPost_AddOrEdit_Cateogry_Value.Items.Clear();
        IList<Model.BlogCategory> _BlogCategory = BlogCategory.GetByBlog(Convert.ToInt32(hf_Blog_SelectedId.Value));
        ddl_BlogPost_AddOrEdit_Cateogry_Value.DataSource = _BlogCategory;
        ddl_BlogPost_AddOrEdit_Cateogry_Value.DataTextField = "Title";
        ddl_BlogPost_AddOrEdit_Cateogry_Value.DataValueField = "ID";
        ddl_BlogPost_AddOrEdit_Cateogry_Value.DataBind();
    }
    #endregion
    #region Blog
    protected void imb_Blog_Add_Click(object sender, ImageClickEventArgs e)
    {
        pan_Blog_AddOrEdit.Visible = true;
        lab_Blog_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
        lib_Blog_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
        // An empty id makes the Ok handler create a new blog instead of editing one; the posts
        // list, which needs the id, closes.
        hf_Blog_SelectedId.Value = "";
        pan_BlogPost_Title.Visible = false;
    }
    protected void imb_Blog_AddOrEdit_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetBlogAddOrEdit();
        // A selection left in the list box would turn the next category Ok into an edit, so it is
        // dropped when the form closes.
        lsb_Blog_AddOrEdit_Categories_Value.ClearSelection();
    }
    protected void lib_Blog_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
        Model.Blog _Blog = new Model.Blog();
        // An existing blog is loaded first, so fields this form does not touch keep their stored
        // values when it is saved.
        if (hf_Blog_SelectedId.Value != "")
        {
            _Blog = Blog.GetByID(Convert.ToInt32(hf_Blog_SelectedId.Value));
        }
        _Blog.Description = ucc_Blog_AddOrEdit_Description.Value;
        _Blog.Name = ucc_Blog_AddOrEdit_Name.Value;
        if (hf_Blog_SelectedId.Value == "")
        {
            _Blog.Created = DateTime.Now;
            _Blog.CreatedBy = Page.User.Identity.Name;
            Blog.Create(_Blog);
        }
        else
        {
            _Blog.Modified = DateTime.Now;
            _Blog.ModifiedBy = Page.User.Identity.Name;
            Blog.Edit(_Blog);
        }
        // Reset runs after the save because it clears the id that chose between create and edit.
        ResetBlogAddOrEdit();
        LoadBlog();
        lsb_Blog_AddOrEdit_Categories_Value.ClearSelection();
    }
    protected void lib_Blog_AddOrEdit_Categories_Add_Click(object sender, EventArgs e)
    {
        // With nothing selected, SelectedValue is "", which makes the category Ok create a new
        // category under the current blog.
        lsb_Blog_AddOrEdit_Categories_Value.ClearSelection();
        // The Add, Edit and Delete links are hidden while the inline form is open, so the
        // selection can't change under it.
        lib_Blog_AddOrEdit_Categories_Add.Visible = false;
        lib_Blog_AddOrEdit_Categories_Edit.Visible = false;
        lib_Blog_AddOrEdit_Categories_Delete.Visible = false;
        pan_Blog_AddOrEdit_Categories_AddOrEdit.Visible = true;

    }
    protected void lib_Blog_AddOrEdit_Categories_Edit_Click(object sender, EventArgs e)
    {
        // SelectedValue is "" when no item is selected, so nothing happens until a category is
        // picked.
        if (lsb_Blog_AddOrEdit_Categories_Value.SelectedValue != "")
        {
            lib_Blog_AddOrEdit_Categories_Add.Visible = false;
            lib_Blog_AddOrEdit_Categories_Edit.Visible = false;
            lib_Blog_AddOrEdit_Categories_Delete.Visible = false;
            pan_Blog_AddOrEdit_Categories_AddOrEdit.Visible = true;
            tb_Blog_AddOrEdit_Categories_AddOrEdit_Value.Text = lsb_Blog_AddOrEdit_Categories_Value.SelectedItem.Text;
        }
    }
    protected void lib_Blog_AddOrEdit_Categories_Delete_Click(object sender, EventArgs e)
    {
        if (lsb_Blog_AddOrEdit_Categories_Value.SelectedValue != "")
        {
            BlogCategory.Delete(Convert.ToInt32(lsb_Blog_AddOrEdit_Categories_Value.SelectedValue));
            LoadBlogCagetoriesInListBox();
        }
    }
    protected void lib_Blog_AddOrEdit_Categories_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
        Model.BlogCategory _BlogCategory = new Model.BlogCategory();
        // A selected category is edited in place; with none selected, a new one is made under
        // hf_Blog_SelectedId.
        if (lsb_Blog_AddOrEdit_Categories_Value.SelectedValue != "")
        {
            _BlogCategory = BlogCategory.GetByID(Convert.ToInt32(lsb_Blog_AddOrEdit_Categories_Value.SelectedValue));
        }
        // Description is set empty on both paths, so an edit also replaces any stored description
        // with "".
        _BlogCategory.Description = "";
        _BlogCategory.Title = tb_Blog_AddOrEdit_Categories_AddOrEdit_Value.Text;
        if (lsb_Blog_AddOrEdit_Categories_Value.SelectedValue == "")
        {
            _BlogCategory.Created = DateTime.Now;
            _BlogCategory.CreatedBy = User.Identity.Name;
            _BlogCategory.ID_Blog = Convert.ToInt32(hf_Blog_SelectedId.Value);
            BlogCategory.Create(_BlogCategory);
        }
        else
        {
            _BlogCategory.Modified = DateTime.Now;
            _BlogCategory.ModifiedBy = User.Identity.Name;
            BlogCategory.Edit(_BlogCategory);
        }
        // After a save only Add comes back, while Cancel restores all three links.
        lib_Blog_AddOrEdit_Categories_Add.Visible = true;
        lib_Blog_AddOrEdit_Categories_Edit.Visible = false;
        lib_Blog_AddOrEdit_Categories_Delete.Visible = false;
        pan_Blog_AddOrEdit_Categories_AddOrEdit.Visible = false;
        tb_Blog_AddOrEdit_Categories_AddOrEdit_Value.Text = "";
        LoadBlogCagetoriesInListBox();
    }
    protected void lib_Blog_AddOrEdit_Categories_AddOrEdit_Cancel_Click(object sender, EventArgs e)
    {
        lib_Blog_AddOrEdit_Categories_Add.Visible = true;
        lib_Blog_AddOrEdit_Categories_Edit.Visible = true;
        lib_Blog_AddOrEdit_Categories_Delete.Visible = true;
        pan_Blog_AddOrEdit_Categories_AddOrEdit.Visible = false;
        tb_Blog_AddOrEdit_Categories_AddOrEdit_Value.Text = "";
    }
    protected void imb_Blog_Delete_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetBlogDelete();
    }
    protected void lib_Blog_Delete_Ok_Click(object sender, EventArgs e)
    {
        // The id was stored by imb_Blog_Delete_Click when the confirmation panel opened.
        Blog.Delete(Convert.ToInt32(hf_Blog_SelectedId.Value));
        ResetBlogDelete();
        LoadBlog();
    }
    protected void imb_Blog_Posts_Click(object sender, ImageClickEventArgs e)
    {
        // The clicked button's CommandArgument is read as the blog id and becomes the current blog
        // for the post and category handlers.
        ImageButton _ImageButton = (ImageButton)sender;
        hf_Blog_SelectedId.Value = _ImageButton.CommandArgument;
        LoadBlogPost(Convert.ToInt32(hf_Blog_SelectedId.Value));
    }
    protected void imb_Blog_Edit_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton _ImageButton = (ImageButton)sender;
        // Setting the id before the Ok click makes that handler edit this blog rather than create
        // one. It must also come before LoadBlogCagetoriesInListBox, which reads it.
        hf_Blog_SelectedId.Value = _ImageButton.CommandArgument;
        Int32 _SelectedId = Convert.ToInt32(hf_Blog_SelectedId.Value);
        Model.Blog _Blog = Blog.GetByID(_SelectedId);
        pan_Blog_AddOrEdit.Visible = true;
        lab_Blog_AddOrEdit_Title.Text = Resources.dcCommon.dc_Edit;
        lib_Blog_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;
        ucc_Blog_AddOrEdit_Description.Value = _Blog.Description;
        ucc_Blog_AddOrEdit_Name.Value = _Blog.Name;
        LoadBlogCagetoriesInListBox();
    }
    protected void imb_Blog_Delete_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton _ImageButton = (ImageButton)sender;
        hf_Blog_SelectedId.Value = _ImageButton.CommandArgument;
        Int32 _SelectedId = Convert.ToInt32(hf_Blog_SelectedId.Value);
        // Opens the confirmation only; lib_Blog_Delete_Ok_Click does the delete using the id
        // stored just above.
        pan_Blog_Delete.Visible = true;
    }
    #endregion
    #region BlogPost
    /// <summary>
    /// The post id is not set here and relies on the last reset having cleared it, so Ok creates a
    /// post. The dropdown is filled from the current blog, so a blog must already be selected.
    /// </summary>
    protected void imb_BlogPost_Add_Click(object sender, ImageClickEventArgs e)
    {
        pan_BlogPost_AddOrEdit.Visible = true;
        lab_BlogPost_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
        lib_BlogPost_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;
        LoadBlogCagetoriesInLDropDownList();
    }
    protected void imb_BlogPost_AddOrEdit_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetBlogPostAddOrEdit();
    }
    protected void lib_BlogPost_AddOrEdit_Ok_Click(object sender, EventArgs e)
    {
        Model.BlogPost _BlogPost = new Model.BlogPost();
        if (hf_BlogPost_AddOrEdit_Id.Value != "")
        {
            _BlogPost = BlogPost.GetByID(Convert.ToInt32(hf_BlogPost_AddOrEdit_Id.Value));
        }
        // The post takes the category chosen in the dropdown, which lists only the current blog's
        // categories.
        _BlogPost.ID_BlogCategory = Convert.ToInt32(ddl_BlogPost_AddOrEdit_Cateogry_Value.SelectedValue);
        _BlogPost.Description = ucc_BlogPost_AddOrEdit_Description.Value;
        _BlogPost.Title = ucc_BlogPost_AddOrEdit_Title.Value;
        _BlogPost.Text = ucc_BlogPost_AddOrEdit_Text.Value;
        if (hf_BlogPost_AddOrEdit_Id.Value == "")
        {
            IList<Model.BlogPost> TestList = BlogPost.GetByBlog(Convert.ToInt32(hf_Blog_SelectedId.Value));
            // A new post belongs to the blog whose posts panel is open.
            _BlogPost.ID_Blog = Convert.ToInt32(hf_Blog_SelectedId.Value);
            _BlogPost.Created = DateTime.Now;
            _BlogPost.CreatedBy = Page.User.Identity.Name;
            BlogPost.Create(_BlogPost);

        }
        else
        {
            _BlogPost.Modified = DateTime.Now;
            _BlogPost.ModifiedBy = Page.User.Identity.Name;
            BlogPost.Edit(_BlogPost);
        }
        // Resetting the post form leaves hf_Blog_SelectedId alone, so the reload that follows can
        // still rebuild the same blog's post list.
        ResetBlogPostAddOrEdit();
        LoadBlogPost(Convert.ToInt32(hf_Blog_SelectedId.Value));
    }
    protected void imb_BlogPost_Delete_Close_Click(object sender, ImageClickEventArgs e)
    {
        ResetBlogPostDelete();
    }
    protected void lib_BlogPost_Delete_Ok_Click(object sender, EventArgs e)
    {
        // The id comes from hf_BlogPost_Delete_Id, set when the row's delete button opened the
        // panel.
        Int32 _Id = Convert.ToInt32(hf_BlogPost_Delete_Id.Value);
        BlogPost.Delete(_Id);
        ResetBlogPostDelete();
        LoadBlogPost(Convert.ToInt32(hf_Blog_SelectedId.Value));
        // After the delete, the parent blog's modified time and user are updated and the blog grid
        // is rebound.
        BlogModified();
    }
    protected void imb_BlogPost_Edit_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton _ImageButton = (ImageButton)sender;
        // Storing the post id makes the Ok handler load and edit this post instead of creating
        // one.
        hf_BlogPost_AddOrEdit_Id.Value = _ImageButton.CommandArgument;
        Int32 _SelectedId = Convert.ToInt32(hf_BlogPost_AddOrEdit_Id.Value);
        Model.BlogPost _BlogPost = BlogPost.GetByID(_SelectedId);
        // The dropdown is filled before the post's category is selected further down, because a
        // value can only be selected once it is in the list.
        LoadBlogCagetoriesInLDropDownList();
        pan_BlogPost_AddOrEdit.Visible = true;
        lab_BlogPost_AddOrEdit_Title.Text = Resources.dcCommon.dc_Edit;
        lib_BlogPost_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;
        ucc_BlogPost_AddOrEdit_Description.Value = _BlogPost.Description;
        ucc_BlogPost_AddOrEdit_Title.Value = _BlogPost.Title;
        ucc_BlogPost_AddOrEdit_Text.Value = _BlogPost.Text;
        // A category is selected only when the post stores one; otherwise the dropdown keeps its
        // default item.
        if (_BlogPost.ID_BlogCategory != null)
        {
            ddl_BlogPost_AddOrEdit_Cateogry_Value.SelectedValue = _BlogPost.ID_BlogCategory.ToString();
        }
    }
    protected void imb_BlogPost_Delete_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton _ImageButton = (ImageButton)sender;
        // Opens the confirmation only; lib_BlogPost_Delete_Ok_Click reads this stored id.
        hf_BlogPost_Delete_Id.Value = _ImageButton.CommandArgument;
        Int32 _SelectedId = Convert.ToInt32(hf_BlogPost_Delete_Id.Value);
        pan_BlogPost_Delete.Visible = true;
    }
    #endregion
}
