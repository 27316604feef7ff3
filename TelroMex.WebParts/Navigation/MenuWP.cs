/*
 * Builds an ASP.NET Menu web part whose items come from a site map node hierarchy loaded through
 * the business layer. Six personalizable properties, shown in the property grid, set the menu's
 * styling and behavior. They are read only when CreateChildControls builds a new Menu, so an
 * edited value appears once the child controls are recreated. Root nodes become top-level items,
 * and LoadChildNodes walks each subtree recursively, filling every node with its descendants
 * before that node is attached.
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
    public class MenuWP : WebPart
    {
        #region Controls

        /// <summary>
        /// CreateChildControls replaces this with a new Menu each time it runs, so this first
        /// instance is never rendered.
        /// </summary>
        private Menu _Menu = new Menu();
        
        #endregion
        #region Variables

        /// <summary>
        /// Base name for every CSS class set on the menu. An empty value still produces suffix-only
        /// class names such as "StaticMenuStyle".
        /// </summary>
        private string _CssClass = "";
        protected Orientation _Orientation = Orientation.Horizontal;
        /// <summary>
        /// Copied to Menu.MaximumDynamicDisplayLevels. At 0 the Menu shows no dynamic fly-out
        /// levels, so deeper items are not reachable in the menu even though the whole tree is
        /// built.
        /// </summary>
        private int _MaximumDynamicDisplayLevels = 0;
        private string _StaticTopSeparatorImageUrl = "";
        private string _StaticBottomSeparatorImageUrl = "";
        private bool _StaticEnableDefaultPopOutImage = false;

        #endregion

        #region WebPart properties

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
        #region Orientation

        [WebBrowsable(true)]
        [WebDisplayName("Orientation")]
        [WebDescription("Select menu orientation.")]
        [Personalizable(true)]
        public virtual Orientation Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        #endregion
        #region MaximumDynamicDisplayLevels

        [WebBrowsable(true)]
        [WebDisplayName("Maximum dynamic display level")]
        [WebDescription("Enter max. dynamic display level.")]
        [Personalizable(true)]
        public int MaximumDynamicDisplayLevels
        {
            get { return _MaximumDynamicDisplayLevels; }
            set { _MaximumDynamicDisplayLevels = value; }
        }

        #endregion
        #region StaticTopSeparatorImageUrl

        [WebBrowsable(true)]
        [WebDisplayName("Top separator image url")]
        [WebDescription("Insert top separator image url.")]
        [Personalizable(true)]
        public string StaticTopSeparatorImageUrl
        {
            get { return _StaticTopSeparatorImageUrl; }
            set { _StaticTopSeparatorImageUrl = value; }
        }

        #endregion
        #region StaticBottomSeparatorImageUrl

        [WebBrowsable(true)]
        [WebDisplayName("Bottom separator image url")]
        [WebDescription("Insert bottom separator image url.")]
        [Personalizable(true)]
        public string StaticBottomSeparatorImageUrl
        {
            get { return _StaticBottomSeparatorImageUrl; }
            set { _StaticBottomSeparatorImageUrl = value; }
        }

        #endregion
        #region StaticEnableDefaultPopOutImage

        [WebBrowsable(true)]
        [WebDisplayName("Static enable default PopOut image")]
        [WebDescription("StaticEnableDefaultPopOutImage.")]
        [Personalizable(true)]
        public bool StaticEnableDefaultPopOutImage
        {
            get { return _StaticEnableDefaultPopOutImage; }
            set { _StaticEnableDefaultPopOutImage = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Recursively fills _ParentNode with its descendants, depth first. The parent's Value
        /// holds its node ID as a string, which is parsed back to query that node's direct
        /// children. Each child is filled before it is attached, so one query runs per node in the
        /// tree. A node with no children keeps an empty ChildItems. A Value that is not an integer
        /// string makes Convert.ToInt32 throw.
        /// </summary>
        private void LoadChildNodes(MenuItem _ParentNode)
        {
            IList<TelroMex.Business.Model.SiteMapNode> items = TelroMex.Business.Manager.SiteMapNode.GetByParentNode(Convert.ToInt32(_ParentNode.Value));

            for (int i = 0; i < items.Count; i++)
            {
                TelroMex.Business.Model.SiteMapNode item = items[i];
                // Arguments are text, value, image URL (none), navigate URL and target. The ID
                // stored as Value is what the recursive call reads back.
                MenuItem _Node = new MenuItem(item.Title, item.ID.ToString(), "", item.Url, item.Target);
                LoadChildNodes(_Node);

                _ParentNode.ChildItems.Add(_Node);
            }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated call from adding a second menu.
            this.Controls.Clear();

            _Menu = new Menu();
            _Menu.CssClass = _CssClass;
            // Each class name is the base plus a fixed suffix. Only the dynamic hover, item and
            // menu styles put an underscore between them. For CssClass "nav" this gives
            // "nav_DynamicHoverStyle" but "navDynamicSelectedStyle" and "navStaticMenuStyle".
            _Menu.DynamicHoverStyle.CssClass = _CssClass + "_DynamicHoverStyle";
            _Menu.DynamicMenuItemStyle.CssClass = _CssClass + "_DynamicMenuItemStyle";
            _Menu.DynamicMenuStyle.CssClass = _CssClass + "_DynamicMenuStyle";
            _Menu.DynamicSelectedStyle.CssClass = _CssClass + "DynamicSelectedStyle";
            _Menu.StaticHoverStyle.CssClass = _CssClass + "StaticHoverStyle";
            _Menu.StaticMenuItemStyle.CssClass = _CssClass + "StaticMenuItemStyle";
            _Menu.StaticMenuStyle.CssClass = _CssClass + "StaticMenuStyle";
            _Menu.StaticSelectedStyle.CssClass = _CssClass + "StaticSelectedStyle";
            _Menu.Orientation = _Orientation;
            _Menu.MaximumDynamicDisplayLevels = _MaximumDynamicDisplayLevels;
            _Menu.StaticTopSeparatorImageUrl = _StaticTopSeparatorImageUrl;
            _Menu.StaticBottomSeparatorImageUrl = _StaticBottomSeparatorImageUrl;
            _Menu.StaticEnableDefaultPopOutImage = _StaticEnableDefaultPopOutImage;
            _Menu.Items.Clear();

            #region TelroMex.Generator 12.08.2014 18:49:15
            // Root nodes become top-level items in the order the business layer returns them, and
            // each gets its full subtree before it is added.
            IList<TelroMex.Business.Model.SiteMapNode> _SiteMapNodeList = TelroMex.Business.Manager.SiteMapNode.GetRootNodes();
            for (int i = 0; i < _SiteMapNodeList.Count; i++)
            {
                TelroMex.Business.Model.SiteMapNode _item = _SiteMapNodeList[i];
                MenuItem _Node = new MenuItem(_item.Title, _item.ID.ToString(), "", _item.Url, _item.Target);
                LoadChildNodes(_Node);
                _Menu.Items.Add(_Node);
            }
            #endregion

            this.Controls.Add(_Menu);
        }

    }
}
