/*
 * Manages quick link groups, which are the parents of the rows handled by QuickLink. As in
 * QuickLink, each method opens its own Entities context and saves at once. Deleting a group first
 * removes its links through QuickLink's methods and then removes the group itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroMex.Business.Model;

namespace TelroMex.Business.Manager
{
    public static class QuickLinks
    {
        #region Action Methods

        public static IList<Model.QuickLinks> GetAll()
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            // Returns every group with no filter on Active and no ordering.
            var lResult = from c in objEntities.QuickLinks select c;
            return lResult.ToList<Model.QuickLinks>();
        }

        public static Model.QuickLinks GetByID(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            var lQuery = from c in objEntities.QuickLinks where c.ID == _ID select c;

            // No match gives null, and a duplicate ID makes Single throw.
            if (lQuery.Count() > 0)
            {
                return lQuery.Single();
            }
            else
            {
                return null;
            }
        }

        public static void Create(Model.QuickLinks _QuickLinks)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            objEntities.AddToQuickLinks(_QuickLinks);
            objEntities.SaveChanges();
        }

        public static void Edit(Model.QuickLinks _QuickLinks)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.QuickLinks where c.ID == _QuickLinks.ID select c;
            Model.QuickLinks lQuickLinks = lQuery.Single();

            lQuickLinks.Active = _QuickLinks.Active;
            // Created and CreatedBy are overwritten as well, so the caller must carry the stored
            // values across or they are replaced.
            lQuickLinks.Created = _QuickLinks.Created;
            lQuickLinks.CreatedBy = _QuickLinks.CreatedBy;
            lQuickLinks.Description = _QuickLinks.Description;
            lQuickLinks.Modified = _QuickLinks.Modified;
            lQuickLinks.ModifiedBy = _QuickLinks.ModifiedBy;
            lQuickLinks.Name = _QuickLinks.Name;

            objEntities.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.QuickLinks where c.ID == _ID select c;
            // Loading the group first means a missing ID throws before any link is touched.
            Model.QuickLinks lQuickLinks = lQuery.First();

            IList<Model.QuickLink> lQuickLink = QuickLink.GetByQuickLinks(_ID);

            // Each link is deleted and saved in its own context before the group goes, so no link
            // is left pointing at a removed group. If one delete fails, the links already removed
            // stay removed and the group remains.
            for (int i = 0; i < lQuickLink.Count; i++)
            {
                QuickLink.Delete(lQuickLink[i].ID);
            }

            // The group was loaded into this method's context, so it can be deleted here after the
            // child removals were saved in other contexts.
            objEntities.QuickLinks.DeleteObject(lQuickLinks);
            objEntities.SaveChanges();
        }

        #endregion
    }
}
