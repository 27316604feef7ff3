/*
 * Renders a chosen quick link list as an HTML unordered list of hyperlinks, and supplies its own
 * editor for choosing that list. The nested editor part fills a drop-down with all quick link
 * lists. SyncChanges copies the part's CssClass and QuickLinksId into the editor's controls, and
 * ApplyChanges writes the edited values straight back into the part's private fields.
 * CreateChildControls then reads those fields to query the links and build the markup. The
 * properties are not marked WebBrowsable, so this editor is where they are changed.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web;

namespace TelroMex.WebParts.Navigation
{
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class QuickLinksWP : WebPart
    {
        #region Variables

        private string _CssClass = "";
        /// <summary>
        /// ID of the quick link list to show. At -1, SyncChanges selects nothing in the editor.
        /// </summary>
        private int _QuickLinksId = -1;

        #endregion

        #region Controls

        [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        private class QuickLinks_Editor : EditorPart
        {
            private Label _lab_CssClass;
            private TextBox _tb_CssClass;

            private Label _lab_QuickLinksList;
            private DropDownList _ddl_QuickLinksList;

            Literal _lit_Brake;

            /// <summary>
            /// Copies the editor's values into the part and returns true to report success.
            /// SelectedValue is the chosen list's ID as text, because DataValueField is "ID".
            /// </summary>
            public override bool ApplyChanges()
            {
                QuickLinksWP _part = (QuickLinksWP)WebPartToEdit;
                // With no quick link lists the drop-down is empty, and the part keeps none (-1).
                _part._QuickLinksId = _ddl_QuickLinksList.SelectedValue == "" ? -1 : Convert.ToInt32(_ddl_QuickLinksList.SelectedValue);
                _part._CssClass = _tb_CssClass.Text;
                return true;
            }

            /// <summary>
            /// EnsureChildControls must run first so the drop-down exists and is data-bound before
            /// a value is selected in it. The stored ID is selected only when it is not -1 and its
            /// list still loads. Otherwise the drop-down keeps its default selection, which is the
            /// first list when any exist, and saving then stores that list.
            /// </summary>
            public override void SyncChanges()
            {
                EnsureChildControls();
                QuickLinksWP _part = (QuickLinksWP)WebPartToEdit;

                // Select QuickLinks
                TelroMex.Business.Model.QuickLinks _Quick;
                if (_part._QuickLinksId > -1)
                {
                    _Quick = TelroMex.Business.Manager.QuickLinks.GetByID(_part._QuickLinksId);
                    if (_Quick != null)
                    {
                        _ddl_QuickLinksList.SelectedValue = _part._QuickLinksId.ToString();
                    }
                }

                _tb_CssClass.Text = _part._CssClass;
            }

            protected override void CreateChildControls()
            {
                this.Controls.Clear();

                #region CssStyle
                // Holds the line-break markup. The first two breaks are new Literals that copy its
                // text, while the third adds this instance itself.
                _lit_Brake = new Literal();
                _lit_Brake.Text = "<br />";

                _lab_CssClass = new Label();
                _lab_CssClass.Text = "CssClass";
                _lab_CssClass.Width = Unit.Percentage(95);
                Controls.Add(_lab_CssClass);
                Controls.Add(new Literal() { Text = _lit_Brake.Text });

                _tb_CssClass = new TextBox();
                _tb_CssClass.Width = Unit.Percentage(95);
                Controls.Add(_tb_CssClass);
                Controls.Add(new Literal() { Text = _lit_Brake.Text });
                #endregion
                #region QuickLinks
                _lab_QuickLinksList = new Label();
                _lab_QuickLinksList.Text = "QuickLinks";
                _lab_QuickLinksList.Width = Unit.Percentage(95);
                Controls.Add(_lab_QuickLinksList);
                Controls.Add(_lit_Brake);

                _ddl_QuickLinksList = new DropDownList();
                _ddl_QuickLinksList.Width = Unit.Percentage(95);
                #region TelroMex.Generator 12.08.2014 11:21:11
                // Every quick link list is offered, shown by its Name and keyed by its ID. The
                // list reflects the data at the moment the editor's controls are created.
                _ddl_QuickLinksList.DataSource = TelroMex.Business.Manager.QuickLinks.GetAll();
                #endregion
                _ddl_QuickLinksList.DataTextField = "Name";
                _ddl_QuickLinksList.DataValueField = "ID";
                _ddl_QuickLinksList.DataBind();
                Controls.Add(_ddl_QuickLinksList);
                #endregion
            }

        }

        /// <summary>
        /// The editor part's ID is built from this part's ID, so editors for several parts on one
        /// page get distinct IDs.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
            ArrayList editors = new ArrayList();
            QuickLinks_Editor editorPart = new QuickLinks_Editor();
            editorPart.ID = this.ID + "_QuickLinks";
            editors.Add(editorPart);
            EditorPartCollection allEditors = new EditorPartCollection(editors);
            return allEditors;
        }

        #endregion

        #region WebPart properties

        #region QuickLinks

        [Personalizable(true)]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        #region TelroMex.Generator 11.08.2014 00:15:47
        [Personalizable(true)]
        public int QuickLinksId
        {
            get { return _QuickLinksId; }
            set { _QuickLinksId = value; }
        }
        #endregion

        #endregion

        #endregion

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            #region Data Output
            // Links are fetched each time the controls are built, using whatever list ID is
            // stored, including -1.
            IList<TelroMex.Business.Model.QuickLink> _Items = TelroMex.Business.Manager.QuickLink.GetByQuickLinks(_QuickLinksId);

            // The opening and closing tags are separate Literals around the links, so an empty
            // result still renders an empty list carrying the class.
            this.Controls.Add(new Literal() { Text = "<ul class='" + _CssClass + "'>" });

            for (int i = 0; i < _Items.Count; i++)
            {
                TelroMex.Business.Model.QuickLink _item = _Items[i];

                this.Controls.Add(new Literal() { Text = "<li>" });
                // Each link shows the item's Title, opens in its Target, uses its Description as
                // the tooltip and points to its Url.
                HyperLink _link = new HyperLink();
                _link.Text = _item.Title;
                _link.Target = _item.Target;
                _link.ToolTip = _item.Description;
                _link.NavigateUrl = _item.Url;
                this.Controls.Add(_link);

                this.Controls.Add(new Literal() { Text = "</li>" });
            }
            this.Controls.Add(new Literal() { Text = "</ul>" });
            #endregion
        }

    }
}
