/*
 * Entity Framework object context for the alleZa.Business.Model entities, and the entry point the
 * managers use to query and change data. The constructors differ only in where the connection
 * comes from, and each enables lazy loading so navigation properties load related objects on first
 * access. Each entity set is exposed as an ObjectSet that is created on first use and cached for
 * the life of the context. The AddTo methods queue new objects to be inserted on the next
 * SaveChanges. Every constructor passes the container name Entities, which must match the
 * conceptual model's entity container.
 */
namespace alleZa.Business.Model
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class Entities : ObjectContext
    {
        /// <summary>
        /// "name=Entities" makes the context read the connection string named Entities from the
        /// application configuration file.
        /// </summary>
        public Entities()
            : base("name=Entities", "Entities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes a full entity connection string holding both the model metadata and the store
        /// connection. The managers use this overload with
        /// ConnectionString.GetEntityConnectionString().
        /// </summary>
        public Entities(string connectionString)
            : base(connectionString, "Entities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Uses an EntityConnection that the caller has already built.
        /// </summary>
        public Entities(EntityConnection connection)
            : base(connection, "Entities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Created on first read and then reused, so all queries through this property in one
        /// context share one ObjectSet bound to the ContentColumn entity set. The other set
        /// properties below follow the same pattern, each with its own field.
        /// </summary>
        public ObjectSet<ContentColumn> ContentColumn
        {
            get
            {
                if ((this._ContentColumn == null))
                {
                    this._ContentColumn = base.CreateObjectSet<ContentColumn>("ContentColumn");
                }
                return this._ContentColumn;
            }
        }
        private ObjectSet<ContentColumn> _ContentColumn;
    
        public ObjectSet<ContentDatabase> ContentDatabase
        {
            get
            {
                if ((this._ContentDatabase == null))
                {
                    this._ContentDatabase = base.CreateObjectSet<ContentDatabase>("ContentDatabase");
                }
                return this._ContentDatabase;
            }
        }
        private ObjectSet<ContentDatabase> _ContentDatabase;
    
        public ObjectSet<ContentRow> ContentRow
        {
            get
            {
                if ((this._ContentRow == null))
                {
                    this._ContentRow = base.CreateObjectSet<ContentRow>("ContentRow");
                }
                return this._ContentRow;
            }
        }
        private ObjectSet<ContentRow> _ContentRow;
    
        public ObjectSet<ContentTable> ContentTable
        {
            get
            {
                if ((this._ContentTable == null))
                {
                    this._ContentTable = base.CreateObjectSet<ContentTable>("ContentTable");
                }
                return this._ContentTable;
            }
        }
        private ObjectSet<ContentTable> _ContentTable;
    
        public ObjectSet<ContentType> ContentType
        {
            get
            {
                if ((this._ContentType == null))
                {
                    this._ContentType = base.CreateObjectSet<ContentType>("ContentType");
                }
                return this._ContentType;
            }
        }
        private ObjectSet<ContentType> _ContentType;
    
        public ObjectSet<ContentValue> ContentValue
        {
            get
            {
                if ((this._ContentValue == null))
                {
                    this._ContentValue = base.CreateObjectSet<ContentValue>("ContentValue");
                }
                return this._ContentValue;
            }
        }
        private ObjectSet<ContentValue> _ContentValue;
    
        public ObjectSet<Extension> Extension
        {
            get
            {
                if ((this._Extension == null))
                {
                    this._Extension = base.CreateObjectSet<Extension>("Extension");
                }
                return this._Extension;
            }
        }
        private ObjectSet<Extension> _Extension;
    
        /// <summary>
        /// Queried by the QuickLink manager, which filters on ID_QuickLinks or ID and removes rows
        /// through DeleteObject.
        /// </summary>
        public ObjectSet<QuickLink> QuickLink
        {
            get
            {
                if ((this._QuickLink == null))
                {
                    this._QuickLink = base.CreateObjectSet<QuickLink>("QuickLink");
                }
                return this._QuickLink;
            }
        }
        private ObjectSet<QuickLink> _QuickLink;
    
        /// <summary>
        /// Used by the QuickLinks manager, whose Delete also clears the related QuickLink rows
        /// before removing a record from this set.
        /// </summary>
        public ObjectSet<QuickLinks> QuickLinks
        {
            get
            {
                if ((this._QuickLinks == null))
                {
                    this._QuickLinks = base.CreateObjectSet<QuickLinks>("QuickLinks");
                }
                return this._QuickLinks;
            }
        }
        private ObjectSet<QuickLinks> _QuickLinks;
    
        public ObjectSet<Site> Site
        {
            get
            {
                if ((this._Site == null))
                {
                    this._Site = base.CreateObjectSet<Site>("Site");
                }
                return this._Site;
            }
        }
        private ObjectSet<Site> _Site;
    
        /// <summary>
        /// Self-referencing set: each row's ID_SiteMapNode names another row in this same set, or
        /// is null for a root.
        /// </summary>
        public ObjectSet<SiteMapNode> SiteMapNode
        {
            get
            {
                if ((this._SiteMapNode == null))
                {
                    this._SiteMapNode = base.CreateObjectSet<SiteMapNode>("SiteMapNode");
                }
                return this._SiteMapNode;
            }
        }
        private ObjectSet<SiteMapNode> _SiteMapNode;

        /// <summary>
        /// Each AddTo method passes its entity set name to AddObject. The object is tracked as
        /// Added and inserted only when SaveChanges runs, and the name must match an entity set in
        /// the model.
        /// </summary>
        public void AddToContentColumn(ContentColumn contentColumn)
        {
            base.AddObject("ContentColumn", contentColumn);
        }

        public void AddToContentDatabase(ContentDatabase contentDatabase)
        {
            base.AddObject("ContentDatabase", contentDatabase);
        }

        public void AddToContentRow(ContentRow contentRow)
        {
            base.AddObject("ContentRow", contentRow);
        }

        public void AddToContentTable(ContentTable contentTable)
        {
            base.AddObject("ContentTable", contentTable);
        }

        public void AddToContentType(ContentType contentType)
        {
            base.AddObject("ContentType", contentType);
        }

        public void AddToContentValue(ContentValue contentValue)
        {
            base.AddObject("ContentValue", contentValue);
        }

        public void AddToExtension(Extension extension)
        {
            base.AddObject("Extension", extension);
        }

        /// <summary>
        /// Called by the QuickLink manager's Create, which calls SaveChanges right after it.
        /// </summary>
        public void AddToQuickLink(QuickLink quickLink)
        {
            base.AddObject("QuickLink", quickLink);
        }

        public void AddToQuickLinks(QuickLinks quickLinks)
        {
            base.AddObject("QuickLinks", quickLinks);
        }

        public void AddToSite(Site site)
        {
            base.AddObject("Site", site);
        }

        /// <summary>
        /// Called by the SiteMapNode manager's Create. The node's ID_SiteMapNode decides where it
        /// sits in the tree, and null makes it a root.
        /// </summary>
        public void AddToSiteMapNode(SiteMapNode siteMapNode)
        {
            base.AddObject("SiteMapNode", siteMapNode);
        }
    }
}
