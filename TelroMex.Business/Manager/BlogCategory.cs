/*
 * Reads and writes blog categories through the Entity Framework context Model.Entities. Each
 * method builds a new context from WebConfig.GetConnectionString(), so calls share no state and no
 * entity stays tracked from one call to the next. Edit and Delete therefore reload the stored row
 * by ID, change or remove it, and then call SaveChanges. The methods can be called in any order.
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
    public static class BlogCategory
    {

        /// <summary>
        /// Returns every category whose ID_Blog equals _ID, sorted by Title. The query runs when
        /// ToList is called, and a blog with no categories gives an empty list rather than null.
        /// </summary>
        public static IList<Model.BlogCategory> GetByBlog(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IOrderedQueryable<Model.BlogCategory> Query = from c in Entities.BlogCategory
                                                      where c.ID_Blog == _ID
                                                      orderby c.Title
                                                      select c;

            return Query.ToList();
        }

        public static Model.BlogCategory GetByID(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogCategory> Query = from c in Entities.BlogCategory
                                                   where c.ID == _ID
                                                   select c;

            // Count and Single run as two separate queries. Zero matches return null, while two or
            // more rows with the same ID make Single throw.
            if (Query.Count() > 0)
            {
                return Query.Single();
            }
            else
            {
                return null;
            }
        }

        public static void Create(Model.BlogCategory _BlogCategory)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            Entities.AddToBlogCategory(_BlogCategory);
            Entities.SaveChanges();
        }

        public static void Edit(Model.BlogCategory _BlogCategory)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogCategory> Query = from c in Entities.BlogCategory
                                                   where c.ID == _BlogCategory.ID
                                                   select c;
            // Single throws when no category has this ID, so Edit cannot create a category. Every
            // property assigned below is overwritten from the argument, Created and CreatedBy
            // included, so the caller must pass the original values to keep them.
            Model.BlogCategory DB_BlogCategory = Query.Single();
            DB_BlogCategory.Created = _BlogCategory.Created;
            DB_BlogCategory.CreatedBy = _BlogCategory.CreatedBy;
            DB_BlogCategory.Description = _BlogCategory.Description;
            DB_BlogCategory.ID_Blog = _BlogCategory.ID_Blog;
            DB_BlogCategory.Modified = _BlogCategory.Modified;
            DB_BlogCategory.ModifiedBy = _BlogCategory.ModifiedBy;
            DB_BlogCategory.Title = _BlogCategory.Title;
            Entities.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogCategory> Query = from c in Entities.BlogCategory
                                                   where c.ID == _ID
                                                   select c;
            // Single throws for a missing ID before anything is marked for deletion. The row is
            // removed only when SaveChanges runs.
            Model.BlogCategory BlogCategory = Query.Single();
            Entities.BlogCategory.DeleteObject(BlogCategory);
            Entities.SaveChanges();
        }
    }
        
}
