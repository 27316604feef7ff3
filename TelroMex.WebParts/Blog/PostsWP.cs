/*
 * Lists blog posts as XML that a stylesheet renders, and picks the posts from the query string. A
 * Category value lists that category's posts; otherwise a Date value lists one month; otherwise
 * the posts of the blog in BlogId are listed. Each post becomes a Post element whose Url joins
 * ViewPostUrl with the post's Id. The nested Blog_Editor lets an editor choose the blog from a
 * dropdown and edit the two URLs: SyncChanges copies the part's values into its controls, and
 * ApplyChanges writes them back. If no list is fetched, an empty Posts element is rendered.
 */
using TelroMex.Business.Model;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Xml;
using System.Security.Permissions;


namespace TelroMex.WebParts.Blog
{
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class PostsWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// -1 until an editor picks a blog; it is used only when neither Category nor Date is in
        /// the query.
        /// </summary>
        private int _BlogId = -1;
        /// <summary>
        /// The three properties carry Personalizable but not WebBrowsable, so they are changed only
        /// through Blog_Editor.
        /// </summary>
        [Personalizable(true)]
        public int BlogId
        {
            get { return _BlogId; }
            set { _BlogId = value; }
        }

        /// <summary>
        /// With the default, a post with ID 7 gets the Url Post.aspx?Id=7.
        /// </summary>
        private string _ViewPostUrl = "Post.aspx";
        [Personalizable(true)]
        public string ViewPostUrl
        {
            get { return _ViewPostUrl; }
            set { _ViewPostUrl = value; }
        }

        private string _XsltUrl = "~/System/Design/xslt/WebParts/Blog/Posts.xslt";
        [Personalizable(true)]
        public string XsltUrl
        {
            get { return _XsltUrl; }
            set { _XsltUrl = value; }
        }

        //----

        public override EditorPartCollection CreateEditorParts()
        {
            // The collection holds a single editor whose ID is this part's ID followed by _Blog.
            ArrayList _Editors = new ArrayList();

            Blog_Editor _BlogEditor = new Blog_Editor();
            _BlogEditor.ID = this.ID + "_Blog";
            _Editors.Add(_BlogEditor);

            EditorPartCollection _AllEditorParts = new EditorPartCollection(_Editors);
            return _AllEditorParts;
        }
        /// <summary>
        /// Because it is nested, it reads and writes PostsWP's private fields directly instead of
        /// going through the properties.
        /// </summary>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        private class Blog_Editor : EditorPart
        {
            private Label _lab_BlogList = null;
            private DropDownList _ddl_BlogList = null;
            private Label _lab_PostViewUrl = null;
            private TextBox _tb_PostViewUrl = null;
            private Label _lab_XsltUrl = null;
            private TextBox _tb_XsltUrl = null;
            /// <summary>
            /// Only its Text is used; each line break added below is a new Literal that copies it.
            /// </summary>
            private Literal _lit_Brake = null;

            public override bool ApplyChanges()
            {
                PostsWP _P = (PostsWP)this.WebPartToEdit;

                // SelectedValue is the chosen blog's ID as text. With no blogs it is empty, and
                // Convert.ToInt32 throws. The URL boxes are stored as typed, even when empty.
                _P._BlogId = Convert.ToInt32(this._ddl_BlogList.SelectedValue);
                _P._ViewPostUrl = this._tb_PostViewUrl.Text;
                _P._XsltUrl = this._tb_XsltUrl.Text;

                return true;
            }
            public override void SyncChanges()
            {
                // Builds the dropdown and text boxes if this request has not yet created them, so
                // the assignments below have controls to fill.
                EnsureChildControls();

                //--

                PostsWP _P = (PostsWP)this.WebPartToEdit;

                // An ID that matches no blog leaves the dropdown on its first entry, so saving
                // then switches the part to that blog.
                if (_P._BlogId > -1)
                {
                    TelroMex.Business.Model.Blog _Blog = TelroMex.Business.Manager.Blog.GetByID(_P._BlogId);
                    if (_Blog != null)
                    {
                        this._ddl_BlogList.SelectedValue = _P._BlogId.ToString();
                    }
                }

                this._tb_PostViewUrl.Text = _P._ViewPostUrl;
                this._tb_XsltUrl.Text = _P._XsltUrl;
            }

            protected override void CreateChildControls()
            {
                Controls.Clear();

                //--
                _lit_Brake = new Literal();
                _lit_Brake.Text = "<br />";

                //--  
                _lab_BlogList = new Label();
                _lab_BlogList.Text = "Blogs";
                _lab_BlogList.Width = Unit.Percentage(95);
                this.Controls.Add(_lab_BlogList);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _ddl_BlogList = new DropDownList();
                _ddl_BlogList.Width = Unit.Percentage(95);
                // GetAll is called each time the editor is built, so newly added blogs appear on
                // the next edit. Each entry shows Name and carries ID as its value.
                _ddl_BlogList.DataSource = TelroMex.Business.Manager.Blog.GetAll();
                _ddl_BlogList.DataTextField = "Name";
                _ddl_BlogList.DataValueField = "ID";
                _ddl_BlogList.DataBind();
                this.Controls.Add(_ddl_BlogList);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                //--
                _lab_PostViewUrl = new Label();
                _lab_PostViewUrl.Text = "Post view url";
                _lab_PostViewUrl.Width = Unit.Percentage(95);
                this.Controls.Add(_lab_PostViewUrl);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _tb_PostViewUrl = new TextBox();
                _tb_PostViewUrl.Width = Unit.Percentage(95);
                this.Controls.Add(_tb_PostViewUrl);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                //--
                _lab_XsltUrl = new Label();
                _lab_XsltUrl.Text = "XSL-T url";
                _lab_XsltUrl.Width = Unit.Percentage(95);
                this.Controls.Add(_lab_XsltUrl);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _tb_XsltUrl = new TextBox();
                _tb_XsltUrl.Width = Unit.Percentage(95);
                this.Controls.Add(_tb_XsltUrl);
            }
        }

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            //--

            IList<BlogPost> _BlogPosts = null;

            // Category takes priority; if it is also present, Date is ignored.
            if (HttpContext.Current.Request.QueryString["Category"] != null)
            {
                // Stays -1 if parsing throws, and the check below then skips the query.
                int _Category = -1;

                try
                {
                    _Category = Convert.ToInt32(HttpContext.Current.Request.QueryString["Category"]);
                }
                catch { }

                // A Category that is unparsable or negative leaves _BlogPosts null. The Date and
                // BlogId branches are not tried, so the list comes out empty.
                if (_Category > -1)
                {
                    _BlogPosts = TelroMex.Business.Manager.BlogPost.GetByBlogCategory(_Category);
                }
            }
            else if (HttpContext.Current.Request.QueryString["Date"] != null)
            {
                string _Date = HttpContext.Current.Request.QueryString["Date"];
                // new DateTime() is DateTime.MinValue, and it stays so if the value does not
                // parse. For example, "22" fails Substring(5) and "2022-13" fails the month check;
                // GetByArchive is still called with that value.
                DateTime _DateTime = new DateTime();

                try
                {
                    // Expects the ArchivesWP form such as "2023-3": four year digits, one
                    // separator, then the month.
                    _DateTime = new DateTime(Convert.ToInt32(_Date.Substring(0, 4)), Convert.ToInt32(_Date.Substring(5)), 1);
                }
                catch { }

                // For "2022-11", Substring(0, 4) gives "2022" and Substring(5) gives "11", so the
                // first day of month 11 of 2022 is passed.
                _BlogPosts = TelroMex.Business.Manager.BlogPost.GetByArchive(_DateTime);
            }
            else
            {
                // BlogId is passed unchanged, including -1 when no blog has been chosen.
                _BlogPosts = TelroMex.Business.Manager.BlogPost.GetByBlog(this._BlogId);
            }

            //--

            Xml _Xml = new Xml();
            _Xml.TransformSource = this._XsltUrl;

            //--

            XmlDocument _XmlDoc = new XmlDocument();

            XmlDeclaration _XmlDecl = _XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement _RootElement = _XmlDoc.CreateElement("Posts");
            _XmlDoc.InsertBefore(_XmlDecl, _XmlDoc.DocumentElement);
            _XmlDoc.AppendChild(_RootElement);

            // _BlogPosts is null after an unusable Category, and also if a manager method returns
            // null; both give an empty Posts element.
            if (_BlogPosts != null)
            {
                for (int i = 0; i < _BlogPosts.Count; i++)
                {
                    BlogPost _BlogPost = _BlogPosts[i];

                    XmlElement _XmlEl_Post = _XmlDoc.CreateElement("Post");
                    _XmlEl_Post.SetAttribute("Id", _BlogPost.ID.ToString());
                    // Created is read with .Value, so every listed post must have a creation time.
                    _XmlEl_Post.SetAttribute("Date", _BlogPost.Created.Value.ToShortDateString());
                    _XmlEl_Post.SetAttribute("Time", _BlogPost.Created.Value.ToShortTimeString());
                    // CommentsWP reads this Id value, so the key names must match.
                    _XmlEl_Post.SetAttribute("Url", this._ViewPostUrl + "?Id=" + _BlogPost.ID.ToString());
                    // CreatedBy is copied as stored; SetAttribute escapes it when the document is
                    // serialized.
                    _XmlEl_Post.SetAttribute("CreatedBy", _BlogPost.CreatedBy);
                    // This reads the BlogComment collection once for each post in the list.
                    _XmlEl_Post.SetAttribute("Comments", _BlogPost.BlogComment.Count.ToString());
                    _RootElement.AppendChild(_XmlEl_Post);

                    XmlElement _XmlEl_Title = _XmlDoc.CreateElement("Title");
                    _XmlEl_Title.InnerText = _BlogPost.Title;
                    _XmlEl_Post.AppendChild(_XmlEl_Title);

                    XmlElement _XmlEl_Description = _XmlDoc.CreateElement("Description");
                    // Title, Description and Text are set through InnerText, so they reach the
                    // stylesheet as escaped text and not as markup.
                    _XmlEl_Description.InnerText = _BlogPost.Description;
                    _XmlEl_Post.AppendChild(_XmlEl_Description);

                    XmlElement _XmlEl_Text = _XmlDoc.CreateElement("Text");
                    _XmlEl_Text.InnerText = _BlogPost.Text;
                    _XmlEl_Post.AppendChild(_XmlEl_Text);
                }
            }

            //--

            _Xml.DocumentContent = _XmlDoc.InnerXml;

            //--			

            this.Controls.Add(_Xml);
        }
    }
}
