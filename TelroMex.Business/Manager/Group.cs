/*
 * Reads and writes user groups, with each method using a new Model.Entities context built from the
 * configured connection string. Lookups by ID return null when the group is absent. Edit reloads
 * the stored row and copies only Name and Description onto it.
 */
using System;
using TelroMex.Business.Data;
using TelroMex.Business.Model;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace TelroMex.Business.Manager
{
    public static class Group
    {
        /// <summary>
        /// Returnes the list of all group.
        /// </summary>
        /// <returns>List of Group entities</returns>
        public static List<TelroMex.Business.Model.Group> GetAll()
        {
            // Returns every group, with no filter and no explicit ordering.
            var Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Group> Query = from c in Entities.Group
                                                select c;

            return Query.ToList();
        }

        /// <summary>
        /// SingleOrDefault returns null for an unknown ID and throws if the ID matches more than
        /// one row.
        /// </summary>
        public static TelroMex.Business.Model.Group GetById(int _ID)
        {
            var Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Group> Query = from c in Entities.Group
                                            where c.ID == _ID
                                            select c;
            return Query.SingleOrDefault();
        }

        public static void Create(TelroMex.Business.Model.Group _Group)
        {
            var Entities = new Model.Entities(WebConfig.GetConnectionString());
            Entities.AddToGroup(_Group);
            Entities.SaveChanges();
        }

        public static void Edit(TelroMex.Business.Model.Group _Group)
        {
            var Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Group> Query = from c in Entities.Group
                                            where c.ID == _Group.ID
                                            select c;
            // Single throws for an unknown ID. Only Name and Description are copied onto the
            // stored row, and all other columns keep their values.
            var DB_Group = Query.Single();
            DB_Group.Name = _Group.Name;
            DB_Group.Description = _Group.Description;
            Entities.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            var Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Group> Query = from c in Entities.Group
                                            where c.ID == _ID
                                            select c;
            // SingleOrDefault gives null when no group has this ID, and that result is passed
            // straight to DeleteObject. A found group is removed when SaveChanges runs.
            var Group = Query.SingleOrDefault();
            Entities.Group.DeleteObject(Group);
            Entities.SaveChanges();
        }
    }
}
