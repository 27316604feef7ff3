/*
 * Shows the site map as tree navigation. Building child controls creates a new TreeView and
 * derives every node-style class from the CssClass setting. It then applies the optional image
 * URLs and line settings, asks the business layer for the root site map nodes, and builds one tree
 * node per entry. LoadChildNodes recursively fetches each node's children by the numeric ID stored
 * in the tree node's value, so the whole hierarchy is reloaded on every build. ExpandParentNode
 * walks upward, expanding a node and each of its ancestors.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace alleZa.WebParts.Navigation
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class TreeViewWP : WebPart
    {
        private TreeView _TreeView = new TreeView();

        private string _CollapseImageUrl = "";
        [Personalizable(true)]
        [WebDescription("Enter path for collapse image")]
        [WebDisplayName("Collapse image url")]
        [WebBrowsable(true)]
        public string CollapseImageUrl
        {
            get { return _CollapseImageUrl; }
            set { _CollapseImageUrl = value; }
        }

        private string _CssClass = "";
        [WebDescription("Enter style class name")]
        [WebDisplayName("CssClass")]
        [Personalizable(true)]
        [WebBrowsable(true)]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }
        
        private string _ExpandImageUrl = "";
        [Personalizable(true)]
        [WebDisplayName("Expand image url")]
        [WebBrowsable(true)]
        [WebDescription("Enter path for expand image")]
        public string ExpandImageUrl
        {
            get { return _ExpandImageUrl; }
            set { _ExpandImageUrl = value; }
        }

        private bool _ShowLines = false;
        [WebDisplayName("Show lines")]
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDescription("Check if you want to see TreeView lines")]
        public bool ShowLines
        {
            get { return _ShowLines; }
            set { _ShowLines = value; }
        }

        private bool _ShowExpandCollapse = true;
        [WebBrowsable(true)]
        [Personalizable(true)]
        [WebDisplayName("Show collapse/expand")]
        [WebDescription("Check if you want to see Collapse/Expand image")]
        public bool ShowExpandCollapse
        {
            get { return _ShowExpandCollapse; }
            set { _ShowExpandCollapse = value; }
        }

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            _TreeView = new TreeView();
            _TreeView.CssClass = _CssClass;
            // Each style gets the base class plus a fixed suffix; for example, CssClass "menu"
            // gives "menu_HoverNodeStyle", while an empty setting gives "_HoverNodeStyle".
            _TreeView.HoverNodeStyle.CssClass = _CssClass + "_HoverNodeStyle";
            _TreeView.LeafNodeStyle.CssClass = _CssClass + "_LeafNodeStyle";
            _TreeView.NodeStyle.CssClass = _CssClass + "_NodeStyle";
            _TreeView.ParentNodeStyle.CssClass = _CssClass + "_ParentNodeStyle";
            _TreeView.RootNodeStyle.CssClass = _CssClass + "_RootNodeStyle";
            _TreeView.SelectedNodeStyle.CssClass = _CssClass + "_SelectedNodeStyle";            

            // Empty settings leave the control's own default images in place rather than assigning
            // an empty URL.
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
            IList<alleZa.Business.Model.SiteMapNode> _Nodes = alleZa.Business.Manager.SiteMapNode.GetRootNodes();
            for (int i = 0; i < _Nodes.Count; i++)
            {
                alleZa.Business.Model.SiteMapNode _SiteMapNode = _Nodes[i];
                // The ID is stored as the node's value text, which LoadChildNodes converts back to
                // an int to query children. The image URL is empty, and the navigate URL and
                // target come from the model.
                TreeNode _RootNode = new TreeNode(_SiteMapNode.Title, _SiteMapNode.ID.ToString(), "", _SiteMapNode.Url, _SiteMapNode.Target);
                LoadChildNodes(_RootNode);
                _TreeView.Nodes.Add(_RootNode);
            }
            this.Controls.Add(_TreeView);
        }

        /// <summary>
        /// Depth-first: each child is filled in before it is attached. Because leaves are queried
        /// too, a tree of n nodes costs n calls here plus one call for the roots.
        /// </summary>
        private void LoadChildNodes(TreeNode _ParentNode)
        {
            // Convert.ToInt32 throws on non-numeric text, but every value reaching here was
            // produced from an ID's ToString.
            IList<alleZa.Business.Model.SiteMapNode> _Nodes = alleZa.Business.Manager.SiteMapNode.GetByParentNode(Convert.ToInt32(_ParentNode.Value));
            for (int i = 0; i < _Nodes.Count; i++)
            {
                alleZa.Business.Model.SiteMapNode _SiteMapNode = _Nodes[i];
                TreeNode _ChildNode = new TreeNode(_SiteMapNode.Title, _SiteMapNode.ID.ToString(), "", _SiteMapNode.Url, _SiteMapNode.Target);
                LoadChildNodes(_ChildNode);
                _ParentNode.ChildNodes.Add(_ChildNode);
            }
        }

        /// <summary>
        /// Expands the given node, then recurses until reaching the root, whose Parent is null, so
        /// every ancestor ends up open.
        /// </summary>
        private void ExpandParentNode(TreeNode _Node)
        {
            _Node.Expand();
            if (_Node.Parent != null)
            {
                ExpandParentNode(_Node.Parent);
            }
        }
    }
}
