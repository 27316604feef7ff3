/*
 * Reads and writes blog records through the Entity Framework Entities context, opening a new
 * context from the configured connection string in each method. Lookups filter on ID; Edit copies
 * the editable fields onto the loaded entity before saving it.
 */
namespace TelroMex.Business.Manager
{
    using TelroMex.Business.Data;
    using TelroMex.Business.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class Blog
    {
        public static IList<TelroMex.Business.Model.Blog> GetAll()
        {
            Entities db = new Entities(WebConfig.GetConnectionString());
            
            var blogs = from c in db.Blog select c;

            return blogs.ToList<TelroMex.Business.Model.Blog>();
        }

        public static TelroMex.Business.Model.Blog GetByID(int _ID)
        {
            Entities db = new Entities(WebConfig.GetConnectionString());
            var blogs = from c in db.Blog where c.ID == _ID select c;
            // Returns null when no blog has the ID. Single still throws if more than one row
            // matches.
            if (blogs.Count() > 0)
                return blogs.Single();
            else
                return null;
        }

        public static void Create(TelroMex.Business.Model.Blog _Blog)
        {
            Entities db = new Entities(WebConfig.GetConnectionString());
            db.AddToBlog(_Blog);
            db.SaveChanges();
        }

        public static void Edit(TelroMex.Business.Model.Blog _Blog)
        {
            Entities db = new Entities(WebConfig.GetConnectionString());
            var blogs = from c in db.Blog where c.ID == _Blog.ID select c;

            // Single throws InvalidOperationException if no blog has this ID. Only the six fields
            // below are copied; any other field of the passed object is ignored.
            Model.Blog _edited = blogs.Single();
            _edited.Created = _Blog.Created;
            _edited.CreatedBy = _Blog.CreatedBy;
            _edited.Description = _Blog.Description;
            _edited.Modified = _Blog.Modified;
            _edited.ModifiedBy = _Blog.ModifiedBy;
            _edited.Name = _Blog.Name;

            db.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Entities db = new Entities(WebConfig.GetConnectionString());
            var blogs = from c in db.Blog where c.ID == _ID select c;

            // Throws InvalidOperationException when the ID is absent, before anything is deleted.
            Model.Blog _Blog = blogs.Single();

            db.Blog.DeleteObject(_Blog);
            db.SaveChanges();
        }
    }
}
