/*
 * Renders one stored list of quick links as an HTML unordered list. QuickLinksId selects the list,
 * and the business manager returns its links. A nested editor part lets users set the list's CSS
 * class and pick a list from a drop-down of all lists. When the page is edited, SyncChanges pushes
 * the part's current values into the editor controls, and ApplyChanges writes the user's choices
 * back into the part's private fields. The stored values are then used the next time child
 * controls are built.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;
using alleZa.Business.Manager;
using alleZa.Business.Model;
using System.Collections.Generic;
namespace alleZa.WebParts.Navigation
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class QuickLinksWP : WebPart
    {
        private string _CssClass = "";
        /// <summary>
        /// Neither property is WebBrowsable, so the property grid never shows them; they are edited
        /// only through QuickLinks_Editor.
        /// </summary>
        [Personalizable(true)]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        /// <summary>
        /// -1 is the no-list value; SyncChanges preselects a drop-down item only when the id is
        /// above -1.
        /// </summary>
        private int _QuickLinksId = -1;
        [Personalizable(true)]
        public int QuickLinksId
        {
            get { return _QuickLinksId; }
            set { _QuickLinksId = value; }
        }

        /// <summary>
        /// Supplies a single QuickLinks_Editor as this part's editor. Its ID is this part's ID plus
        /// a suffix, for example WebPart1 gives WebPart1_QuickLinks, so each quick-links part gets
        /// its own editor ID.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
            ArrayList editorParts = new ArrayList();

            QuickLinks_Editor _QuickLinksEditor = new QuickLinks_Editor();
            _QuickLinksEditor.ID = this.ID + "_QuickLinks";
            editorParts.Add(_QuickLinksEditor);

            EditorPartCollection quickLinksEditors = new EditorPartCollection(editorParts);
            return quickLinksEditors;
        }

        protected override void CreateChildControls()
        {
            // Clearing first stops a rebuild from appending a second list.
            Controls.Clear();

            // Fetches the links of the selected list; while the id is still -1, that value is what
            // the manager is asked for.
            IList<Business.Model.QuickLink> _QuickLinks = Business.Manager.QuickLink.GetByQuickLinks(_QuickLinksId);

            // The list is emitted as raw Literal markup around HyperLink controls, and the
            // user-edited class name is attribute-encoded before it is placed in the class
            // attribute.
            Literal _lit_ul_Open = new Literal();
            _lit_ul_Open.Text =
                "<ul class='" + HttpUtility.HtmlAttributeEncode(_CssClass) + "'>";
            Controls.Add(_lit_ul_Open);

            // Each link becomes an li element wrapping an anchor: Title is the text, Target the
            // window, Description the tooltip and Url the address. An empty result still yields an
            // empty ul.
            for (int i = 0; i < _QuickLinks.Count; i++)
            {
                Business.Model.QuickLink _QuickLink = _QuickLinks[i];

                Literal _lit_li_Open = new Literal();
                _lit_li_Open.Text =
                    "<li>";
                Controls.Add(_lit_li_Open);

                HyperLink _lnk_QuickLinks = new HyperLink();
                _lnk_QuickLinks.Text = _QuickLink.Title;
                _lnk_QuickLinks.Target = _QuickLink.Target;
                _lnk_QuickLinks.ToolTip = _QuickLink.Description;
                _lnk_QuickLinks.NavigateUrl = _QuickLink.Url;
                Controls.Add(_lnk_QuickLinks);

                Literal _lit_li_Close = new Literal();
                _lit_li_Close.Text =
                    "</li>";
                Controls.Add(_lit_li_Close);
            }

            Literal _lit_ul_Close = new Literal();
            _lit_ul_Close.Text =
                "</ul>";
            Controls.Add(_lit_ul_Close);
        }

        /// <summary>
        /// The editor shown in edit mode has a text box for the CSS class and a drop-down of every
        /// quick-link list. Because it is nested, it reads and writes QuickLinksWP's private fields
        /// directly rather than through the properties.
        /// </summary>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        class QuickLinks_Editor : EditorPart
        {
            Label _lab_CssClass;
            TextBox _tb_CssClass;

            Label _lab_QuickLinksList;
            DropDownList _ddl_QuickLinksList;

            Literal _lit_Brake;

            public override bool ApplyChanges()
            {
                // Only QuickLinksWP creates this private nested editor, so the cast of
                // WebPartToEdit holds. Returning true reports that the values were applied.
                QuickLinksWP _QuickLinksWP = (QuickLinksWP)WebPartToEdit;                
                // With no quick link lists the drop-down is empty, and the part keeps none (-1).
                _QuickLinksWP._QuickLinksId = _ddl_QuickLinksList.SelectedValue == "" ? -1 : Convert.ToInt32(_ddl_QuickLinksList.SelectedValue);
                _QuickLinksWP._CssClass = _tb_CssClass.Text;
                return true;
            }
            public override void SyncChanges()
            {
                // EnsureChildControls must run first, because the text box and drop-down are
                // created in CreateChildControls and would otherwise still be null here.
                EnsureChildControls();
                QuickLinksWP _QuickLinksWP = (QuickLinksWP)WebPartToEdit;

                // A stored id is preselected only if it is above -1 and GetByID still returns that
                // list; otherwise the drop-down keeps its default first item.
                if (_QuickLinksWP._QuickLinksId > -1)
                {
                    Business.Model.QuickLinks _QuickLinks = Business.Manager.QuickLinks.GetByID(_QuickLinksWP._QuickLinksId);
                    if (_QuickLinks != null)
                    {
                        _ddl_QuickLinksList.SelectedValue = _QuickLinksWP._QuickLinksId.ToString();
                    }
                }

                _tb_CssClass.Text = _QuickLinksWP._CssClass;
            }
            protected override void CreateChildControls()
            {
                Controls.Clear();

                // _lit_Brake is never added itself. It serves as a template, and each separator is
                // a new Literal that copies its text, because one control instance can sit in the
                // tree only once.
                _lit_Brake = new Literal();
                _lit_Brake.Text =
                    "<br />";

                _lab_CssClass = new Label();
                _lab_CssClass.Text = "CssClass";
                _lab_CssClass.Width = Unit.Percentage(95);
                Controls.Add(_lab_CssClass);
                Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _tb_CssClass = new TextBox();
                _tb_CssClass.Width = Unit.Percentage(95);
                Controls.Add(_tb_CssClass);
                Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _lab_QuickLinksList = new Label();
                _lab_QuickLinksList.Text = "QuickLinks";
                _lab_QuickLinksList.Width = Unit.Percentage(95);
                Controls.Add(_lab_QuickLinksList);
                Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _ddl_QuickLinksList = new DropDownList();
                _ddl_QuickLinksList.Width = Unit.Percentage(95);
                // The drop-down is bound on every build, so it lists the quick-link lists that
                // exist at that time; Name is shown, and ID is the value that ApplyChanges parses.
                _ddl_QuickLinksList.DataSource = Business.Manager.QuickLinks.GetAll();
                _ddl_QuickLinksList.DataTextField = "Name";
                _ddl_QuickLinksList.DataValueField = "ID";
                _ddl_QuickLinksList.DataBind();
                Controls.Add(_ddl_QuickLinksList);
            }
        }
    }
}
