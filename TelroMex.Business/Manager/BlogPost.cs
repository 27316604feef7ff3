/*
 * Reads and writes blog posts. Posts can be listed by blog, by category or by the month they were
 * created, always newest first, and can also be fetched, created, edited or deleted one at a time.
 * Each method builds its own Model.Entities context from the configured connection string, so a
 * post returned by one call is not tracked by the next call's context. For that reason Edit and
 * Delete reload the row by ID before calling SaveChanges.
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
    public static class BlogPost
    {

        /// <summary>
        /// Returns all posts with this ID_Blog, newest Created first. A blog without posts gives an
        /// empty list.
        /// </summary>
        public static IList<Model.BlogPost> GetByBlog(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IOrderedQueryable<Model.BlogPost> Query = from c in Entities.BlogPost
                                                      where c.ID_Blog == _ID
                                                      orderby c.Created descending
                                                      select c;

            return Query.ToList();
        }

        /// <summary>
        /// Filters on ID_BlogCategory alone, so matching posts are returned whatever blog they
        /// belong to.
        /// </summary>
        public static IList<Model.BlogPost> GetByBlogCategory(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IOrderedQueryable<Model.BlogPost> Query = from c in Entities.BlogPost
                                                      where c.ID_BlogCategory == _ID
                                                      orderby c.Created descending
                                                      select c;

            return Query.ToList();
        }

        public static IList<Model.BlogPost> GetByArchive(DateTime _Date)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            // Only the year and month of _Date are compared and its day and time are ignored. For
            // example, any date in March of some year returns every post created in March of that
            // same year, newest first.
            IOrderedQueryable<Model.BlogPost> Query = from c in Entities.BlogPost
                                                      where (c.Created.Value.Year == _Date.Year && c.Created.Value.Month == _Date.Month)
                                                      orderby c.Created descending
                                                      select c;

            return Query.ToList();
        }

        public static Model.BlogPost GetByID(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogPost> Query = from c in Entities.BlogPost
                                               where c.ID == _ID
                                               select c;

            // Returns null when no post has this ID. A duplicate ID makes Single throw.
            if (Query.Count() > 0)
            {
                return Query.Single();
            }
            else
            {
                return null;
            }
        }

        public static void Create(Model.BlogPost _BlogPost)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            Entities.AddToBlogPost(_BlogPost);
            Entities.SaveChanges();
        }

        public static void Edit(Model.BlogPost _BlogPost)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogPost> Query = from c in Entities.BlogPost
                                               where c.ID == _BlogPost.ID
                                               select c;
            // Single throws if the ID is missing. All nine properties assigned below take the
            // caller's values, audit fields included, so an object with unset Created or CreatedBy
            // overwrites the stored ones.
            Model.BlogPost DB_BlogPost = Query.Single();
            DB_BlogPost.Created = _BlogPost.Created;
            DB_BlogPost.CreatedBy = _BlogPost.CreatedBy;
            DB_BlogPost.Description = _BlogPost.Description;
            DB_BlogPost.ID_Blog = _BlogPost.ID_Blog;
            DB_BlogPost.ID_BlogCategory = _BlogPost.ID_BlogCategory;
            DB_BlogPost.Modified = _BlogPost.Modified;
            DB_BlogPost.ModifiedBy = _BlogPost.ModifiedBy;
            DB_BlogPost.Text = _BlogPost.Text;
            DB_BlogPost.Title = _BlogPost.Title;
            Entities.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogPost> Query = from c in Entities.BlogPost
                                               where c.ID == _ID
                                               select c;
            // Throws when the ID is absent. Nothing is deleted until SaveChanges runs.
            Model.BlogPost BlogPost = Query.Single();
            Entities.BlogPost.DeleteObject(BlogPost);
            Entities.SaveChanges();
        }
    }
        
}
