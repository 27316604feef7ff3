/*
 * Reads and writes blog comments in the same way as the category manager. Each method opens its
 * own Model.Entities context from the configured connection string. Edits and deletes reload the
 * row by ID before calling SaveChanges. The comments of a post are listed newest first.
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
    public static class BlogComment
    {

        /// <summary>
        /// Sorting on Created descending puts the newest comment first. A post with no comments
        /// gives an empty list.
        /// </summary>
        public static IList<Model.BlogComment> GetByBlogPost(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IOrderedQueryable<Model.BlogComment> Query = from c in Entities.BlogComment
                                                         where c.ID_BlogPost == _ID
                                                         orderby c.Created descending
                                                         select c;

            return Query.ToList();
        }

        public static Model.BlogComment GetByID(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogComment> Query = from c in Entities.BlogComment
                                                  where c.ID == _ID
                                                  select c;

            // Returns null when no comment has this ID. More than one match makes Single throw.
            if (Query.Count() > 0)
            {
                return Query.Single();
            }
            else
            {
                return null;
            }
        }

        public static void Create(Model.BlogComment _BlogComment)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            Entities.AddToBlogComment(_BlogComment);
            Entities.SaveChanges();
        }

        public static void Edit(Model.BlogComment _BlogComment)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogComment> Query = from c in Entities.BlogComment
                                                  where c.ID == _BlogComment.ID
                                                  select c;
            // Single throws when the ID is absent. Only Created, CreatedBy, ID_BlogPost, Text and
            // Title are copied, so any other column of the stored row keeps its value. Changing
            // ID_BlogPost moves the comment to another post.
            Model.BlogComment DB_BlogComment = Query.Single();
            DB_BlogComment.Created = _BlogComment.Created;
            DB_BlogComment.CreatedBy = _BlogComment.CreatedBy;
            DB_BlogComment.ID_BlogPost = _BlogComment.ID_BlogPost;
            DB_BlogComment.Text = _BlogComment.Text;
            DB_BlogComment.Title = _BlogComment.Title;
            Entities.SaveChanges();
        }

        public static void Delete(int _ID)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.BlogComment> Query = from c in Entities.BlogComment
                                                  where c.ID == _ID
                                                  select c;
            // Throws before deleting if no comment has this ID. The row disappears only when
            // SaveChanges runs.
            Model.BlogComment BlogComment = Query.Single();
            Entities.BlogComment.DeleteObject(BlogComment);
            Entities.SaveChanges();
        }
    }
        
}
