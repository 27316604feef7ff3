/*
 * Stores the site map as a tree of nodes in which ID_SiteMapNode points to the parent and is null
 * for top-level nodes. Reads return either the roots or the direct children of one node, each set
 * ordered by Ordering, so a caller builds the whole tree by calling GetByParentNode for each node.
 * Each method opens its own Entities context and saves at once. Delete removes a whole subtree,
 * deepest nodes first, through the recursive DeleteChildNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroMex.Business.Model;
using System.Collections;

namespace TelroMex.Business.Manager
{
    public static class SiteMapNode
    {
        #region Action Methods

        //get rootnode
        public static IList<Model.SiteMapNode> GetRootNodes()
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            var lQuery = from c in objEntities.SiteMapNode where c.ID_SiteMapNode == null orderby c.Ordering select c;

            return lQuery.ToList<Model.SiteMapNode>();
        }

        //get node by parent id
        public static IList<Model.SiteMapNode> GetByParentNode(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            var lQuery = from c in objEntities.SiteMapNode where c.ID_SiteMapNode == _ID orderby c.Ordering select c;

            return lQuery.ToList<Model.SiteMapNode>();
        }

        //get node by id
        public static Model.SiteMapNode GetByID(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            var lQuery = from c in objEntities.SiteMapNode where c.ID == _ID select c;

            // A missing ID throws here instead of returning null, unlike QuickLink.GetByID.
            return lQuery.First();
        }

        //insert 
        public static void Create(Model.SiteMapNode _SiteMapNode)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            objEntities.AddToSiteMapNode(_SiteMapNode);
            objEntities.SaveChanges();
        }

        //Update
        public static void Edit(Model.SiteMapNode _SiteMapNode)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.SiteMapNode where c.ID == _SiteMapNode.ID select c;
            // ID_SiteMapNode is not copied, so Edit keeps a node under its current parent.
            Model.SiteMapNode lSiteMapNode = lQuery.Single();

            lSiteMapNode.Description = _SiteMapNode.Description;
            lSiteMapNode.ImageUrl = _SiteMapNode.ImageUrl;
            lSiteMapNode.Ordering = _SiteMapNode.Ordering;
            lSiteMapNode.Target = _SiteMapNode.Target;
            lSiteMapNode.Title = _SiteMapNode.Title;
            lSiteMapNode.Url = _SiteMapNode.Url;


            objEntities.SaveChanges();
        }

        //Delete
        public static void Delete(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.SiteMapNode where c.ID == _ID select c;
            Model.SiteMapNode lSiteMapNode = lQuery.First();

            // Removes descendants before the node itself. For example, with 1 as parent of 2 and 2
            // as parent of 3, Delete(1) reaches 3 first and deletes it, then deletes 2, and
            // finally deletes 1 here.
            DeleteChildNodes(_ID);

            objEntities.SiteMapNode.DeleteObject(lSiteMapNode);
            objEntities.SaveChanges();
        }

        //Delete child nodes
        private static void DeleteChildNodes(int _ID)
        {
            // Runs in a context of its own, separate from the caller's, and the recursion goes as
            // deep as the subtree.
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.SiteMapNode where c.ID_SiteMapNode == _ID select c;
            List<Model.SiteMapNode> lSiteMapNodeList;

            lSiteMapNodeList = lQuery.ToList<Model.SiteMapNode>();

            for (int i = 0; i < lSiteMapNodeList.Count; i++)
            {
                Model.SiteMapNode lSiteMapNode = lSiteMapNodeList[i];

                // Recursing before the delete clears a child's own children first, so each node is
                // removed only after everything below it. Every removal is saved at once, so a
                // failure part way through leaves the deeper nodes already gone.
                DeleteChildNodes(lSiteMapNode.ID);

                objEntities.SiteMapNode.DeleteObject(lSiteMapNode);
                objEntities.SaveChanges();
            }
        }

        #endregion
    }
}
