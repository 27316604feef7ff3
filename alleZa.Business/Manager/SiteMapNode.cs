/*
 * Reads and maintains a tree of site map nodes. Each node names its parent through the nullable
 * ID_SiteMapNode, and null marks a root. The lookups return the roots, the direct children of a
 * node, or one node by ID, and Create and Edit write a single node. Delete first calls
 * DeleteChildNodes, which walks the subtree depth first and deletes and commits descendants in
 * contexts of its own. After that, the chosen node is removed in Delete's context. Every method
 * opens its own Entities context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleZa.Business.Model;
using TelroMex.Business.Data;
using System.Web;

namespace alleZa.Business.Manager
{
    public static class SiteMapNode
    {
        /// <summary>
        /// The null comparison selects only nodes without a parent, which are the top level of the
        /// tree.
        /// </summary>
        public static IList<Model.SiteMapNode> GetRootNodes()
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.SiteMapNode
                        where c.ID_SiteMapNode == null
                        select c;

            return query.ToList();
        }

        /// <summary>
        /// Returns direct children only. Grandchildren need another call with each child's ID.
        /// </summary>
        public static IList<Model.SiteMapNode> GetByParentNode(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.SiteMapNode
                        where c.ID_SiteMapNode == _ID
                        select c;

            return query.ToList();
        }

        public static Model.SiteMapNode GetByID(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.SiteMapNode where c.ID == _ID select c;

            // First throws InvalidOperationException when no node has this ID.
            return query.First();
        }

        public static void Create(Model.SiteMapNode _SiteMapNode)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            context.AddToSiteMapNode(_SiteMapNode);
            context.SaveChanges();
        }

        public static void Edit(Model.SiteMapNode _SiteMapNode)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.SiteMapNode where c.ID == _SiteMapNode.ID select c;
            // Copies the display fields only and leaves the parent link ID_SiteMapNode unchanged,
            // so Edit cannot move a node to another place in the tree.
            Model.SiteMapNode _SiteMapNodeEdited = query.Single();

            _SiteMapNodeEdited.Description = _SiteMapNode.Description;
            _SiteMapNodeEdited.ImageUrl = _SiteMapNode.ImageUrl;
            _SiteMapNodeEdited.Ordering = _SiteMapNode.Ordering;
            _SiteMapNodeEdited.Target = _SiteMapNode.Target;
            _SiteMapNodeEdited.Title = _SiteMapNode.Title;
            _SiteMapNodeEdited.Url = _SiteMapNode.Url;
            context.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.SiteMapNode where c.ID == _ID select c;
            // The node is fetched before its children are removed, so an unknown ID throws before
            // anything is deleted.
            Model.SiteMapNode _SiteMapNodeDeleted = query.First();

            // Delete all child nodes first
            DeleteChildNodes(_ID);

            // Delete node selected
            context.SiteMapNode.DeleteObject(_SiteMapNodeDeleted);
            context.SaveChanges();
        }

        /// <summary>
        /// Recurses into each child before deleting it, so the deepest nodes are saved as deleted
        /// first and no node is removed while it still has children. Example: for A → B → C,
        /// DeleteChildNodes(A) loads B and recurses to B, which deletes C and saves; then B is
        /// deleted and saved. A leaf's ID gives an empty list and returns at once.
        /// </summary>
        private static void DeleteChildNodes(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.SiteMapNode where c.ID_SiteMapNode == _ID select c;
            List<Model.SiteMapNode> listSiteMapNode = query.ToList();

            for (int i = 0; i < listSiteMapNode.Count; i++)
            {
                Model.SiteMapNode _SiteMapNodeDeleted = listSiteMapNode[i];
                DeleteChildNodes(_SiteMapNodeDeleted.ID);
                context.SiteMapNode.DeleteObject(_SiteMapNodeDeleted);
                context.SaveChanges();
            }
        }
    }
}
