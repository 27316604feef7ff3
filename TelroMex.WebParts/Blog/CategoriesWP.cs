/*
 * Lists the categories of one chosen blog as XML and renders them through an XSLT file in an Xml
 * control. CreateChildControls fetches the categories for the stored blog ID. It writes one
 * Category element per category, with an Id and a link Url as attributes and Title and Description
 * as child elements. The nested editor part lets a user pick the blog from a drop-down of all
 * blogs and edit the link page and stylesheet path. SyncChanges copies the part's fields into the
 * editor's controls, and ApplyChanges writes the edited values straight back into the part's
 * private fields.
 */
using TelroMex.Business.Model;
using TelroMex.Business;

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
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class CategoriesWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// -1 means no blog has been chosen; CreateChildControls still passes it unchanged to
        /// GetByBlog.
        /// </summary>
        private int _BlogId = -1;
        [Personalizable(true)]
        public int BlogId
        {
            get { return _BlogId; }
            set { _BlogId = value; }
        }

        private string _ViewByCategoryUrl = "Default.aspx";
        [Personalizable(true)]
        public string ViewByCategoryUrl
        {
            get { return _ViewByCategoryUrl; }
            set { _ViewByCategoryUrl = value; }
        }

        private string _XsltUrl = "~/System/Design/xslt/WebParts/Blog/Categories.xslt";
        [Personalizable(true)]
        public string XsltUrl
        {
            get { return _XsltUrl; }
            set { _XsltUrl = value; }
        }

        //----

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            // The result is used without a null check, because the loop below reads its Count
            // directly.
            IList<BlogCategory> _BlogCategories = Business.Manager.BlogCategory.GetByBlog(this._BlogId);

            //--

            Xml _Xml = new Xml();
            _Xml.TransformSource = this._XsltUrl;

            //--

            XmlDocument _XmlDoc = new XmlDocument();

            XmlDeclaration _XmlDecl = _XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement _RootElement = _XmlDoc.CreateElement("Categories");
            _XmlDoc.InsertBefore(_XmlDecl, _XmlDoc.DocumentElement);
            _XmlDoc.AppendChild(_RootElement);

            for (int i = 0; i < _BlogCategories.Count; i++)
            {
                BlogCategory _Category = _BlogCategories[i];

                XmlElement _XmlEl_Category = _XmlDoc.CreateElement("Category");
                _XmlEl_Category.SetAttribute("Id", _Category.ID.ToString());
                // The link carries the category ID as the Category query value, for example
                // "Default.aspx?Category=7" for ID 7 with the default page.
                _XmlEl_Category.SetAttribute("Url", this._ViewByCategoryUrl + "?Category=" + _Category.ID.ToString());
                _RootElement.AppendChild(_XmlEl_Category);

                XmlElement _XmlEl_Title = _XmlDoc.CreateElement("Title");
                // InnerText escapes markup characters, so titles and descriptions reach the
                // stylesheet as text, not as XML nodes.
                _XmlEl_Title.InnerText = _Category.Title;
                _XmlEl_Category.AppendChild(_XmlEl_Title);

                XmlElement _XmlEl_Description = _XmlDoc.CreateElement("Description");
                _XmlEl_Description.InnerText = _Category.Description;
                _XmlEl_Category.AppendChild(_XmlEl_Description);
            }

            //--

            _Xml.DocumentContent = _XmlDoc.InnerXml;

            //--			

            this.Controls.Add(_Xml);
        }

        //EditorPart implementation
        public override EditorPartCollection CreateEditorParts()
        {
            ArrayList _Editors = new ArrayList();

            Blog_Editor _BlogEditor = new Blog_Editor();
            // The editor's ID is built from the part's own ID, so each instance of this part on a
            // page gets a distinct editor ID.
            _BlogEditor.ID = this.ID + "_Blog";
            _Editors.Add(_BlogEditor);

            EditorPartCollection _AllEditorParts = new EditorPartCollection(_Editors);
            return _AllEditorParts;
        }
        /// <summary>
        /// The editor is nested inside CategoriesWP so it can read and assign the part's private
        /// fields directly, bypassing the public properties.
        /// </summary>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        private class Blog_Editor : EditorPart
        {
            private Literal _lit_Brake = null;
            private Label _lab_BlogList = null;
            private DropDownList _ddl_BlogList = null;
            private Label _lab_ViewByCategoryUrl = null;
            private TextBox _tb_ViewByCategoryUrl = null;
            private Label _lab_XsltUrl = null;
            private TextBox _tb_XsltUrl = null;

            public override bool ApplyChanges()
            {
                CategoriesWP _P = (CategoriesWP)this.WebPartToEdit;

                // SelectedValue holds the chosen blog's ID from DataValueField; if no blogs were
                // bound it is empty, and Convert.ToInt32 throws FormatException.
                _P._BlogId = Convert.ToInt32(this._ddl_BlogList.SelectedValue);
                _P._ViewByCategoryUrl = this._tb_ViewByCategoryUrl.Text;
                _P._XsltUrl = this._tb_XsltUrl.Text;

                // Returning true tells the Web Parts framework that the values were applied.
                return true;
            }
            public override void SyncChanges()
            {
                // The drop-down and text boxes are created only in CreateChildControls, so they
                // must exist before the assignments below or these lines would hit null
                // references.
                EnsureChildControls();

                //--

                CategoriesWP _P = (CategoriesWP)this.WebPartToEdit;

                // The stored ID is preselected only when it names a blog that still exists.
                // Otherwise the list keeps its default first entry, and ApplyChanges would then
                // save that first blog's ID.
                if (_P._BlogId > -1)
                {
                    TelroMex.Business.Model.Blog _Blog = TelroMex.Business.Manager.Blog.GetByID(_P._BlogId);
                    if (_Blog != null)
                    {
                        this._ddl_BlogList.SelectedValue = _P._BlogId.ToString();
                    }
                }

                this._tb_ViewByCategoryUrl.Text = _P._ViewByCategoryUrl;
                this._tb_XsltUrl.Text = _P._XsltUrl;
            }

            protected override void CreateChildControls()
            {
                Controls.Clear();

                //--
                _lit_Brake = new Literal();
                // This literal serves only as a source for its text. Each line break is added as a
                // new Literal, because one control instance can sit in only one place in the
                // control tree.
                _lit_Brake.Text = "<br />";

                //--
                _lab_BlogList = new Label();
                _lab_BlogList.Text = "Blogs";
                _lab_BlogList.Width = Unit.Percentage(95);
                this.Controls.Add(_lab_BlogList);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _ddl_BlogList = new DropDownList();
                _ddl_BlogList.Width = Unit.Percentage(95);
                // The list is re-read and re-bound every time the child controls are created; each
                // entry shows the blog's Name and carries its ID as the value.
                _ddl_BlogList.DataSource = TelroMex.Business.Manager.Blog.GetAll();
                _ddl_BlogList.DataTextField = "Name";
                _ddl_BlogList.DataValueField = "ID";
                _ddl_BlogList.DataBind();
                this.Controls.Add(_ddl_BlogList);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                //--
                _lab_ViewByCategoryUrl = new Label();
                _lab_ViewByCategoryUrl.Text = "View url";
                _lab_ViewByCategoryUrl.Width = Unit.Percentage(95);
                this.Controls.Add(_lab_ViewByCategoryUrl);

                this.Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _tb_ViewByCategoryUrl = new TextBox();
                _tb_ViewByCategoryUrl.Width = Unit.Percentage(95);
                this.Controls.Add(_tb_ViewByCategoryUrl);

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
    }
}
