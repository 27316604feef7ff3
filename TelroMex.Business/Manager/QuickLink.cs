/*
 * Reads and writes single quick link rows, each of which belongs to a group through ID_QuickLinks.
 * Every method builds its own Entities context from the configured connection string, so no state
 * is shared between calls. An object returned by one call is not tracked by the context that
 * another call opens. Each write takes effect at once through SaveChanges inside the same method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroMex.Business.Model;

namespace TelroMex.Business.Manager
{
    public static class QuickLink
    {
        #region Action Methods
        
        //get quick links
        public static IList<Model.QuickLink> GetByQuickLinks(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            // Returns the links of one group ordered by Ordering; an unknown group ID gives an
            // empty list, not null.
            var lQuery = from c in objEntities.QuickLink where c.ID_QuickLinks == _ID orderby c.Ordering select c;

            return lQuery.ToList<Model.QuickLink>();
        }

        //get quick link by ID
        public static Model.QuickLink GetByID(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            var lQuery = from c in objEntities.QuickLink where c.ID == _ID select c;

            // Count runs one query and Single runs a second. No match yields null, and more than
            // one match makes Single throw.
            if (lQuery.Count() > 0)
            {
                return lQuery.Single();
            }
            else
            {
                return null;
            }
        }

        //Insert 
        public static void Create(Model.QuickLink _QuickLink)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            objEntities.AddToQuickLink(_QuickLink);
            objEntities.SaveChanges();
        }

        //Update
        public static void Edit(Model.QuickLink _QuickLink)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            // Loads the stored row again by ID and copies the caller's values onto it, so the
            // passed object need not be attached to this context. Single throws if the ID does not
            // exist.
            var lQuery = from c in objEntities.QuickLink where c.ID == _QuickLink.ID select c;
            Model.QuickLink lQuickLink = lQuery.Single();

            lQuickLink.Ordering = _QuickLink.Ordering;
            lQuickLink.Target = _QuickLink.Target;
            lQuickLink.Description = _QuickLink.Description;
            lQuickLink.Title = _QuickLink.Title;
            // ID_QuickLinks is not copied, so Edit cannot move a link to another group.
            lQuickLink.Url = _QuickLink.Url;

            objEntities.SaveChanges();
        }

        //Delete
        public static void Delete(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.QuickLink where c.ID == _ID select c;
            // First throws when no row has this ID, so nothing is deleted in that case.
            Model.QuickLink lQuickLink = lQuery.First();

            objEntities.QuickLink.DeleteObject(lQuickLink);
            objEntities.SaveChanges();
        }

        #endregion
    }
}
