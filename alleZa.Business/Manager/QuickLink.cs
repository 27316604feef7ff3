/*
 * Reads and writes single quick-link entries in the QuickLink entity set. Each method opens its
 * own Entities context from ConnectionString.GetEntityConnectionString(), and every write commits
 * with SaveChanges before it returns. Entries point to a QuickLinks record through ID_QuickLinks.
 * The QuickLinks manager calls GetByQuickLinks and Delete here to remove a record's entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleZa.Business.Model;
using TelroMex.Business.Data;

namespace alleZa.Business.Manager
{
    public static class QuickLink
    {
        /// <summary>
        /// Returns the entries whose ID_QuickLinks equals _ID, sorted by Ordering ascending. An ID
        /// with no entries gives an empty list, not an exception.
        /// </summary>
        public static IList<Model.QuickLink> GetByQuickLinks(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLink where c.ID_QuickLinks == _ID orderby c.Ordering select c;

            return query.ToList();
        }

        public static Model.QuickLink GetByID(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLink where c.ID == _ID select c;

            // First throws InvalidOperationException when no entry has this ID, so callers must
            // pass an existing ID.
            return query.First();
        }

        public static void Create(Model.QuickLink _QuickLink)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            context.AddToQuickLink(_QuickLink);
            context.SaveChanges();
        }

        public static void Edit(Model.QuickLink _QuickLink)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLink where c.ID == _QuickLink.ID select c;
            // Single throws when no row, or more than one row, has the ID. Only Ordering, Target,
            // Title and Url are copied over, so ID_QuickLinks keeps its stored value.
            Model.QuickLink _QuickLinkEdited = query.Single();

            _QuickLinkEdited.Ordering = _QuickLink.Ordering;
            _QuickLinkEdited.Target = _QuickLink.Target;
            _QuickLinkEdited.Title = _QuickLink.Title;
            _QuickLinkEdited.Url = _QuickLink.Url;

            context.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Entities context = new Entities(ConnectionString.GetEntityConnectionString());
            var query = from c in context.QuickLink where c.ID == _ID select c;
            // An unknown ID makes First throw before anything is marked for deletion.
            Model.QuickLink _QuickLinkDeleted = query.First();

            context.QuickLink.DeleteObject(_QuickLinkDeleted);
            context.SaveChanges();
        }
    }
}
