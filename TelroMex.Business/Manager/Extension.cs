/*
 * Manages file-extension records. Create refuses an Ext that already exists, and Edit and Delete
 * work on the row found by ID. Each writing method reports its outcome as a fixed text in the out
 * parameter _Message. Every method opens its own Model.Entities context from the configured
 * connection string. ReturnType maps a type name to the Model.Extension.Type enum without touching
 * the database.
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
    public static class Extension
    {
        public static void Create(Model.Extension _Extension, out string _Message)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            // The existence check goes through GetByExt, which queries on a context of its own.
            // The insert and SaveChanges use the context created above.
            if (GetByExt(_Extension.Ext) == null)
            {
                Entities.AddToExtension(_Extension);
                Entities.SaveChanges();
                _Message = "New extension added.";
            }
            else 
            {
                // A matching Ext leaves the database unchanged, and only the message differs.
                _Message = "Extension already exist.";
            }
        }

        public static IList<Model.Extension> GetAll()
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            var Query = from c in Entities.Extension
                        select c;

            return Query.ToList();
        }

        public static Model.Extension GetByExt(string _Ext)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Extension> Query = from c in Entities.Extension
                                                where c.Ext == _Ext  
                                                select c;

            // FirstOrDefault gives null when no record has this Ext, and gives the first match if
            // several records do.
            return Query.FirstOrDefault();
        }
          
        public static IList<Model.Extension> GetByCreateNew()
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Extension> Query = from c in Entities.Extension
                                                where c.AllowCreate == true
                                                select c;

            return Query.ToList();
        }
   
        public static void Edit(Model.Extension _Extension, out string _Message)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Extension> Query = from c in Entities.Extension
                                                where c.ID == _Extension.ID
                                                select c;
            // Single throws when the ID is absent. Unlike Create, this method does not check
            // whether another record already uses the new Ext. The message is set only after
            // SaveChanges returns.
            Model.Extension DB_Extension = Query.Single();
            DB_Extension.AllowCreate = _Extension.AllowCreate;
            DB_Extension.AllowDownload = _Extension.AllowDownload;
            DB_Extension.AllowUpload = _Extension.AllowUpload;
            DB_Extension.BigIconUrl = _Extension.BigIconUrl;
            DB_Extension.Ext = _Extension.Ext;
            DB_Extension.Name = _Extension.Name;
            DB_Extension.SmallIconUrl = _Extension.SmallIconUrl;
            DB_Extension.TemplateUrl = _Extension.TemplateUrl;
            DB_Extension.Hidden = _Extension.Hidden;
            DB_Extension.ExtType = _Extension.ExtType;
            Entities.SaveChanges();
            _Message = "Extension saved.";
        }

        /// <summary>
        /// The type of the given name; an empty or unknown name is Undefined.
        /// </summary>
        public static Model.Extension.Type ReturnType(string _Type)
        {
            // Enum.GetValues walks every member in turn, and the first member whose name equals
            // _Type exactly is returned. The comparison is case-sensitive, so a name that differs
            // from a member only in letter case falls through to Undefined. A null _Type never
            // equals a name and also ends as Undefined.
            foreach (Model.Extension.Type type in Enum.GetValues(typeof(Model.Extension.Type)))
            {
                if (type.ToString() == _Type)
                    return type;
            }
            return Model.Extension.Type.Undefined;
        }

        public static void Delete(int _ID, out string _Message)
        {
            Model.Entities Entities = new Model.Entities(WebConfig.GetConnectionString());
            IQueryable<Model.Extension> Query = from c in Entities.Extension
                                                where c.ID == _ID
                                                select c;
            // First throws when no row has this ID. If several rows shared the ID, only the first
            // would be deleted.
            Model.Extension Extension = Query.First();
            Entities.Extension.DeleteObject(Extension);
            Entities.SaveChanges();
            _Message = "Extension deleted.";
        }
    }

  
}
