/*
 * Builds an ASP.NET Menu from the business layer's page tree each time child controls are created,
 * using the editor-set values stored in this part's personalizable fields. CreateChildControls
 * turns the single CssClass value into the menu's style class names and copies the other settings
 * onto a new Menu. It then fetches the root pages and hands each item to LoadChildNodes, which
 * walks down the tree by page ID. Only after the whole item tree is built is the menu added to the
 * part's controls.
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
    /// <summary>
    /// Web part that builds an ASP.NET Menu from the site page hierarchy, with styles derived from
    /// one CSS class name.
    /// </summary>
    [AspNetHostingPermission(SecurityAction.Demand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
    public class MenuWP : WebPart
    {
        /// <summary>
        /// The Menu created here is replaced in CreateChildControls before anything is set on it or
        /// rendered.
        /// </summary>
        private Menu _Menu = new Menu();

        /// <summary>
        /// With the empty default, the derived style classes have no prefix, e.g.
        /// "_DynamicHoverStyle" and "StaticHoverStyle".
        /// </summary>
        private string _CssClass = "";
        [WebBrowsable(true)]
        [Personalizable(true)]
        [WebDisplayName("CssClass")]
        [WebDescription("Enter style class name")]
        public string CssClass
        {
            get { return _CssClass; }
            set { _CssClass = value; }
        }

        /// <summary>
        /// The field is protected and the property virtual, so subclasses can read or override the
        /// orientation. With the default Horizontal value, the root items sit in one row.
        /// </summary>
        protected Orientation _Orientation = Orientation.Horizontal;
        [Personalizable(true)]
        [WebDisplayName("Orientation")]
        [WebBrowsable(true)]
        [WebDescription("Select menu orientation.")]
        public virtual Orientation Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        /// <summary>
        /// With the default 0, only the static levels are shown and no dynamic pop-out submenus
        /// appear.
        /// </summary>
        private int _MaximumDynamicDisplayLevels = 0;
        [WebDisplayName("Maximum dynamic display level")]
        [WebBrowsable(true)]
        [WebDescription("Enter max. dynamic display level.")]
        [Personalizable(true)]
        public int MaximumDynamicDisplayLevels
        {
            get { return _MaximumDynamicDisplayLevels; }
            set { _MaximumDynamicDisplayLevels = value; }
        }

        private string _StaticTopSeparatorImageUrl = "";
        [WebDescription("Insert top separator image url.")]
        [WebDisplayName("Top separator image url")]
        [WebBrowsable(true)]
        [Personalizable(true)]
        public string StaticTopSeparatorImageUrl
        {
            get { return _StaticTopSeparatorImageUrl; }
            set { _StaticTopSeparatorImageUrl = value; }
        }

        private string _StaticBottomSeparatorImageUrl = "";
        [WebDescription("Insert bottom separator image url.")]
        [WebBrowsable(true)]
        [WebDisplayName("Bottom separator image url")]
        [Personalizable(true)]
        public string StaticBottomSeparatorImageUrl
        {
            get { return _StaticBottomSeparatorImageUrl; }
            set { _StaticBottomSeparatorImageUrl = value; }
        }

        private bool _StaticEnableDefaultPopOutImage = false;
        [WebDescription("StaticEnableDefaultPopOutImage.")]
        [WebBrowsable(true)]
        [Personalizable(true)]
        [WebDisplayName("Static enable default PopOut image")]
        public bool StaticEnableDefaultPopOutImage
        {
            get { return _StaticEnableDefaultPopOutImage; }
            set { _StaticEnableDefaultPopOutImage = value; }
        }

        protected override void CreateChildControls()
        {
            // Clearing first means that a repeated call rebuilds the menu instead of adding a
            // second copy beside the first.
            this.Controls.Clear();

            // A fresh Menu on each build keeps items and styles from an earlier build from
            // carrying over.
            _Menu = new Menu();
            _Menu.CssClass = _CssClass;
            // The dynamic hover, item and menu styles use an underscore before the suffix, e.g.
            // "nav_DynamicHoverStyle".
            _Menu.DynamicHoverStyle.CssClass = _CssClass + "_DynamicHoverStyle";
            _Menu.DynamicMenuItemStyle.CssClass = _CssClass + "_DynamicMenuItemStyle";
            _Menu.DynamicMenuStyle.CssClass = _CssClass + "_DynamicMenuStyle";
            // From this line on there is no underscore, e.g. CssClass "nav" gives
            // "navDynamicSelectedStyle" and "navStaticHoverStyle", and stylesheets must match
            // that.
            _Menu.DynamicSelectedStyle.CssClass = _CssClass + "DynamicSelectedStyle";
            _Menu.StaticHoverStyle.CssClass = _CssClass + "StaticHoverStyle";
            _Menu.StaticMenuItemStyle.CssClass = _CssClass + "StaticMenuItemStyle";
            _Menu.StaticMenuStyle.CssClass = _CssClass + "StaticMenuStyle";
            _Menu.StaticSelectedStyle.CssClass = _CssClass + "StaticSelectedStyle";

            // The personalized values are read only here, so an edited property shows in the menu
            // once child controls are created again.
            _Menu.Orientation = _Orientation;
            _Menu.MaximumDynamicDisplayLevels = _MaximumDynamicDisplayLevels;
            _Menu.StaticTopSeparatorImageUrl = _StaticTopSeparatorImageUrl;
            _Menu.StaticBottomSeparatorImageUrl = _StaticBottomSeparatorImageUrl;
            _Menu.StaticEnableDefaultPopOutImage = _StaticEnableDefaultPopOutImage;

            _Menu.Items.Clear();
            // Only the top level comes from GetRootNodes. Each root then loads its own subtree
            // before it is added, so the full tree exists in memory before rendering.
            IList<alleZa.Business.Model.SiteMapNode> _Nodes = alleZa.Business.Manager.SiteMapNode.GetRootNodes();
            for (int i = 0; i < _Nodes.Count; i++)
            {
                alleZa.Business.Model.SiteMapNode _SiteMapNode = _Nodes[i];
                // The page ID goes into the item value because LoadChildNodes reads it back, while
                // the URL and target make the item a link.
                MenuItem _RootNode = new MenuItem(_SiteMapNode.Title, _SiteMapNode.ID.ToString(), "", _SiteMapNode.Url, _SiteMapNode.Target);
                LoadChildNodes(_RootNode);
                _Menu.Items.Add(_RootNode);
            }
            // The menu joins the control tree only after every item has been loaded.
            this.Controls.Add(_Menu);
        }

        /// <summary>
        /// Recursively adds every descendant page, making one business-layer call per item.
        /// </summary>
        private void LoadChildNodes(MenuItem _ParentNode)
        {
            // The value is the ID string stored when the item was created. For example, a page
            // with ID 12 is stored as "12" and parsed back to 12 to fetch that page's children.
            // When the returned list has Count 0, the loop does not run and the recursion stops at
            // that item.
            IList<alleZa.Business.Model.SiteMapNode> _Nodes = alleZa.Business.Manager.SiteMapNode.GetByParentNode(Convert.ToInt32(_ParentNode.Value));
            for (int i = 0; i < _Nodes.Count; i++)
            {
                alleZa.Business.Model.SiteMapNode _SiteMapNode = _Nodes[i];
                MenuItem _ChildNode = new MenuItem(_SiteMapNode.Title, _SiteMapNode.ID.ToString(), "", _SiteMapNode.Url, _SiteMapNode.Target);
                // The walk is depth first: a child's whole subtree is loaded before the next
                // sibling is fetched. Each item, including a leaf, costs one GetByParentNode call.
                LoadChildNodes(_ChildNode);
                _ParentNode.ChildItems.Add(_ChildNode);
            }
        }
    }
}
