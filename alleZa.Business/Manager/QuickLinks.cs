/*
 * Manages QuickLinks records; their individual entries are handled by the QuickLink manager. Each
 * method opens a fresh Entities context, and every write commits with SaveChanges before it
 * returns. Delete links the two managers. It fetches the record, removes each entry pointing to it
 * through QuickLink.Delete, which commits each removal in its own context, and only then removes
 * the record itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleZa.Business.Model;
using TelroMex.Business.Data;

namespace alleZa.Business.Manager
{
    public static class QuickLinks
    {
        public static IList<Model.QuickLinks> GetAll()
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLinks select c;

            return query.ToList();
        }

        public static Model.QuickLinks GetByID(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLinks where c.ID == _ID select c;

            // Returns null when no record has this ID, while the other lookups in these managers
            // throw instead. Count and Single each run a query, and Single still throws if two
            // rows share the ID.
            if (query.Count() > 0)
            {
                return query.Single();
            }
            else
            {
                return null;
            }
        }

        public static void Create(Model.QuickLinks _QuickLinks)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            context.AddToQuickLinks(_QuickLinks);
            context.SaveChanges();
        }

        public static void Edit(Model.QuickLinks _QuickLinks)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLinks where c.ID == _QuickLinks.ID select c;
            // Every listed field is overwritten, including Created and CreatedBy. Callers that
            // only change the name or description must still pass the original creation values.
            Model.QuickLinks _QuickLinksEdited = query.Single();

            _QuickLinksEdited.Active = _QuickLinks.Active;
            _QuickLinksEdited.Created = _QuickLinks.Created;
            _QuickLinksEdited.CreatedBy = _QuickLinks.CreatedBy;
            _QuickLinksEdited.Description = _QuickLinks.Description;
            _QuickLinksEdited.Modified = _QuickLinks.Modified;
            _QuickLinksEdited.ModifiedBy = _QuickLinks.ModifiedBy;
            _QuickLinksEdited.Name = _QuickLinks.Name;
            context.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLinks where c.ID == _ID select c;
            // The record is loaded first, so an unknown ID throws here before any entry is
            // touched.
            Model.QuickLinks _QuickLinksDeleted = query.First();

            // The entries are removed first, each saved on its own. The record is deleted only
            // after the loop finishes, so none of its entries is left pointing to a deleted
            // record.
            IList<Model.QuickLink> listQuickLink = Manager.QuickLink.GetByQuickLinks(_ID);
            for (int i = 0; i < listQuickLink.Count; i++)
            {
                Manager.QuickLink.Delete(listQuickLink[i].ID);
            }

            context.QuickLinks.DeleteObject(_QuickLinksDeleted);
            context.SaveChanges();
        }
    }
}
