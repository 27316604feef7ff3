/*
 * Renders the site map as an ASP.NET TreeView whose look comes from personalizable settings.
 * CreateChildControls builds a new tree on each call and styles it. It then adds one node per root
 * from SiteMapNode.GetRootNodes, and LoadChildNodes fills in each subtree recursively. Each node's
 * Value holds its database ID as text, which LoadChildNodes turns back into a number to query the
 * node's children. ExpandParentNode expands a node and every ancestor up to the root.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace TelroMex.WebParts.Navigation
{
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class TreeViewWP : WebPart
    {
        #region Controls

        /// <summary>
        /// Replaced by a fresh TreeView in CreateChildControls, so this initial instance is never
        /// rendered.
        /// </summary>
        private TreeView _TreeView = new TreeView();

        #endregion
        #region Variables

        /// <summary>
        /// Empty image URLs mean the TreeView's own expand and collapse images are kept.
        /// </summary>
        private string _CollapseImageUrl = "";
        /// <summary>
        /// A blank class still produces the suffixed style names, such as "_NodeStyle".
        /// </summary>
        private string _CssClass = "";
        private string _ExpandImageUrl = "";
        private bool _ShowLines = false;
        private bool _ShowExpandCollapse = true;

        #endregion

        #region WebPart properties


        #region CollapseImageUrl

        [WebBrowsable(true)]
        [WebDisplayName("Collapse image url")]
        [WebDescription("Enter path for collapse image")]
        [Personalizable(true)]
        public string CollapseImageUrl
        {
            get { return _CollapseImageUrl; }
            set { _CollapseImageUrl = value; }
        }

        #endregion
        #region CssClass

        [WebBrowsable(true)]
        [WebDisplayName("CssClass")]
        [WebDescription("Enter style class name")]
        [Personalizable(true)]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        #endregion
        #region ExpandImageUrl

        [WebBrowsable(true)]
        [WebDisplayName("Expand image url")]
        [WebDescription("Enter path for expand image")]
        [Personalizable(true)]
        public string ExpandImageUrl
        {
            get { return _ExpandImageUrl; }
            set { _ExpandImageUrl = value; }
        }

        #endregion
        #region ShowLines

        [WebBrowsable(true)]
        [WebDisplayName("Show lines")]
        [WebDescription("Check if you want to see TreeView lines")]
        [Personalizable(true)]
        public bool ShowLines
        {
            get { return _ShowLines; }
            set { _ShowLines = value; }
        }

        #endregion
        #region ShowExpandCollapse

        [WebBrowsable(true)]
        [WebDisplayName("Show collapse/expand")]
        [WebDescription("Check if you want to see Collapse/Expand image")]
        [Personalizable(true)]
        public bool ShowExpandCollapse
        {
            get { return _ShowExpandCollapse; }
            set { _ShowExpandCollapse = value; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Runs one database query per node, leaves included, and recurses once per level of depth.
        /// It assumes the parent links form a tree, because a cycle would recurse without end.
        /// </summary>
        private void LoadChildNodes(TreeNode _ParentNode)
        {
            // Value was set from the node ID's text, so it converts back to that ID.
            IList<TelroMex.Business.Model.SiteMapNode> items = TelroMex.Business.Manager.SiteMapNode.GetByParentNode(Convert.ToInt32(_ParentNode.Value));

            for (int i = 0; i < items.Count; i++)
            {
                TelroMex.Business.Model.SiteMapNode item = items[i];
                // Arguments are text, value, image URL (empty), navigate URL and target, so a
                // click follows the stored Url in the stored target frame.
                TreeNode _Node = new TreeNode(item.Title, item.ID.ToString(), "", item.Url, item.Target);
                LoadChildNodes(_Node);

                _ParentNode.ChildNodes.Add(_Node);
            }
        }

        /// <summary>
        /// Expands this node first, then recurses through Parent until it reaches a root, whose
        /// Parent is null.
        /// </summary>
        private void ExpandParentNode(TreeNode _Node)
        {
            _Node.Expand();
            if (_Node.Parent != null)
            {
                ExpandParentNode(_Node.Parent);
            }
        }

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            // A new TreeView is built on every call, so changed settings take effect on the next
            // render.
            _TreeView = new TreeView();
            _TreeView.CssClass = _CssClass;
            // Example: CssClass "Menu" gives "Menu_HoverNodeStyle", "Menu_LeafNodeStyle" and so on
            // for each node style.
            _TreeView.HoverNodeStyle.CssClass = _CssClass + "_HoverNodeStyle";
            _TreeView.LeafNodeStyle.CssClass = _CssClass + "_LeafNodeStyle";
            _TreeView.NodeStyle.CssClass = _CssClass + "_NodeStyle";
            _TreeView.ParentNodeStyle.CssClass = _CssClass + "_ParentNodeStyle";
            _TreeView.RootNodeStyle.CssClass = _CssClass + "_RootNodeStyle";
            _TreeView.SelectedNodeStyle.CssClass = _CssClass + "_SelectedNodeStyle";

            // Assigned only when set, so an empty setting keeps the TreeView's default image.
            if (_CollapseImageUrl != "")
            {
                _TreeView.CollapseImageUrl = _CollapseImageUrl;
            }
            if (_ExpandImageUrl != "")
            {
                _TreeView.ExpandImageUrl = _ExpandImageUrl;
            }
            _TreeView.ShowLines = _ShowLines;
            _TreeView.ShowExpandCollapse = _ShowExpandCollapse;

            _TreeView.Nodes.Clear();

            #region TelroMex.Generator 20.05.2013 20:31:30
            // Roots appear in the order GetRootNodes returns them, and each subtree is loaded
            // before its root is added.
            IList<TelroMex.Business.Model.SiteMapNode> _SiteMapNodeList = TelroMex.Business.Manager.SiteMapNode.GetRootNodes();
            for (int i = 0; i < _SiteMapNodeList.Count; i++)
            {
                TelroMex.Business.Model.SiteMapNode _item = _SiteMapNodeList[i];
                TreeNode _Node = new TreeNode(_item.Title, _item.ID.ToString(), "", _item.Url, _item.Target);
                LoadChildNodes(_Node);

                _TreeView.Nodes.Add(_Node);
            }
            #endregion

            // The tree is added only after it is fully built, and it is the part's only child
            // control.
            this.Controls.Add(_TreeView);
        }
    }
}
