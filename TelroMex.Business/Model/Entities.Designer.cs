namespace TelroMex.Business.Model {
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class Entities : ObjectContext {
        private ObjectSet<Blog> _Blog;
        private ObjectSet<BlogCategory> _BlogCategory;
        private ObjectSet<BlogComment> _BlogComment;
        private ObjectSet<BlogPost> _BlogPost;
        private ObjectSet<ContentColumn> _ContentColumn;
        private ObjectSet<ContentDatabase> _ContentDatabase;
        private ObjectSet<ContentRow> _ContentRow;
        private ObjectSet<ContentTable> _ContentTable;
        private ObjectSet<ContentType> _ContentType;
        private ObjectSet<ContentValue> _ContentValue;
        private ObjectSet<Extension> _Extension;
        private ObjectSet<Group> _Group;
        private ObjectSet<QuickLink> _QuickLink;
        private ObjectSet<QuickLinks> _QuickLinks;
        private ObjectSet<Site> _Site;
        private ObjectSet<SiteMapNode> _SiteMapNode;
        private ObjectSet<Statistics> _Statistics;
        private ObjectSet<User> _User;
        private ObjectSet<UserInGroup> _UserInGroup;
        private ObjectSet<UserSession> _UserSession;
        private ObjectSet<UserProperties> _UserProperties;
        private ObjectSet<UserPropertiesGroup> _UserPropertiesGroup;
        public Entities() : 
                base("name=Entities", "Entities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        public Entities(string connectionString) : 
                base(connectionString, "Entities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        public Entities(EntityConnection connection) : 
                base(connection, "Entities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        public ObjectSet<Blog> Blog {
            get {
                if ((_Blog == null)) {
                    _Blog = CreateObjectSet<Blog>("Blog");
                }
                return _Blog;
            }
        }
        public ObjectSet<BlogCategory> BlogCategory {
            get {
                if ((_BlogCategory == null)) {
                    _BlogCategory = CreateObjectSet<BlogCategory>("BlogCategory");
                }
                return _BlogCategory;
            }
        }
        public ObjectSet<BlogComment> BlogComment {
            get {
                if ((_BlogComment == null)) {
                    _BlogComment = CreateObjectSet<BlogComment>("BlogComment");
                }
                return _BlogComment;
            }
        }
        public ObjectSet<BlogPost> BlogPost {
            get {
                if ((_BlogPost == null)) {
                    _BlogPost = CreateObjectSet<BlogPost>("BlogPost");
                }
                return _BlogPost;
            }
        }
        public ObjectSet<ContentColumn> ContentColumn {
            get {
                if ((_ContentColumn == null)) {
                    _ContentColumn = CreateObjectSet<ContentColumn>("ContentColumn");
                }
                return _ContentColumn;
            }
        }
        public ObjectSet<ContentDatabase> ContentDatabase {
            get {
                if ((_ContentDatabase == null)) {
                    _ContentDatabase = CreateObjectSet<ContentDatabase>("ContentDatabase");
                }
                return _ContentDatabase;
            }
        }
        public ObjectSet<ContentRow> ContentRow {
            get {
                if ((_ContentRow == null)) {
                    _ContentRow = CreateObjectSet<ContentRow>("ContentRow");
                }
                return _ContentRow;
            }
        }
        public ObjectSet<ContentTable> ContentTable {
            get {
                if ((_ContentTable == null)) {
                    _ContentTable = CreateObjectSet<ContentTable>("ContentTable");
                }
                return _ContentTable;
            }
        }
        public ObjectSet<ContentType> ContentType {
            get {
                if ((_ContentType == null)) {
                    _ContentType = CreateObjectSet<ContentType>("ContentType");
                }
                return _ContentType;
            }
        }
        public ObjectSet<ContentValue> ContentValue {
            get {
                if ((_ContentValue == null)) {
                    _ContentValue = CreateObjectSet<ContentValue>("ContentValue");
                }
                return _ContentValue;
            }
        }
        public ObjectSet<Extension> Extension {
            get {
                if ((_Extension == null)) {
                    _Extension = CreateObjectSet<Extension>("Extension");
                }
                return _Extension;
            }
        }
        public ObjectSet<Group> Group {
            get {
                if ((_Group == null)) {
                    _Group = CreateObjectSet<Group>("Group");
                }
                return _Group;
            }
        }
        public ObjectSet<QuickLink> QuickLink {
            get {
                if ((_QuickLink == null)) {
                    _QuickLink = CreateObjectSet<QuickLink>("QuickLink");
                }
                return _QuickLink;
            }
        }
        public ObjectSet<QuickLinks> QuickLinks {
            get {
                if ((_QuickLinks == null)) {
                    _QuickLinks = CreateObjectSet<QuickLinks>("QuickLinks");
                }
                return _QuickLinks;
            }
        }
        public ObjectSet<Site> Site {
            get {
                if ((_Site == null)) {
                    _Site = CreateObjectSet<Site>("Site");
                }
                return _Site;
            }
        }
        public ObjectSet<SiteMapNode> SiteMapNode {
            get {
                if ((_SiteMapNode == null)) {
                    _SiteMapNode = CreateObjectSet<SiteMapNode>("SiteMapNode");
                }
                return _SiteMapNode;
            }
        }
        public ObjectSet<Statistics> Statistics {
            get {
                if ((_Statistics == null)) {
                    _Statistics = CreateObjectSet<Statistics>("Statistics");
                }
                return _Statistics;
            }
        }
        public ObjectSet<User> User {
            get {
                if ((_User == null)) {
                    _User = CreateObjectSet<User>("User");
                }
                return _User;
            }
        }
        public ObjectSet<UserInGroup> UserInGroup {
            get {
                if ((_UserInGroup == null)) {
                    _UserInGroup = CreateObjectSet<UserInGroup>("UserInGroup");
                }
                return _UserInGroup;
            }
        }
        public ObjectSet<UserSession> UserSession {
            get {
                if ((_UserSession == null)) {
                    _UserSession = CreateObjectSet<UserSession>("UserSession");
                }
                return _UserSession;
            }
        }
        public ObjectSet<UserProperties> UserProperties {
            get {
                if ((_UserProperties == null)) {
                    _UserProperties = CreateObjectSet<UserProperties>("UserProperties");
                }
                return _UserProperties;
            }
        }
        public ObjectSet<UserPropertiesGroup> UserPropertiesGroup {
            get {
                if ((_UserPropertiesGroup == null)) {
                    _UserPropertiesGroup = CreateObjectSet<UserPropertiesGroup>("UserPropertiesGroup");
                }
                return _UserPropertiesGroup;
            }
        }
        public void AddToBlog(Blog blog) {
            base.AddObject("Blog", blog);
        }
        public void AddToBlogCategory(BlogCategory blogCategory) {
            base.AddObject("BlogCategory", blogCategory);
        }
        public void AddToBlogComment(BlogComment blogComment) {
            base.AddObject("BlogComment", blogComment);
        }
        public void AddToBlogPost(BlogPost blogPost) {
            base.AddObject("BlogPost", blogPost);
        }
        public void AddToContentColumn(ContentColumn contentColumn) {
            base.AddObject("ContentColumn", contentColumn);
        }
        public void AddToContentDatabase(ContentDatabase contentDatabase) {
            base.AddObject("ContentDatabase", contentDatabase);
        }
        public void AddToContentRow(ContentRow contentRow) {
            base.AddObject("ContentRow", contentRow);
        }
        public void AddToContentTable(ContentTable contentTable) {
            base.AddObject("ContentTable", contentTable);
        }
        public void AddToContentType(ContentType contentType) {
            base.AddObject("ContentType", contentType);
        }
        public void AddToContentValue(ContentValue contentValue) {
            base.AddObject("ContentValue", contentValue);
        }
        public void AddToExtension(Extension extension) {
            base.AddObject("Extension", extension);
        }
        public void AddToGroup(Group group) {
            base.AddObject("Group", group);
        }
        public void AddToQuickLink(QuickLink quickLink) {
            base.AddObject("QuickLink", quickLink);
        }
        public void AddToQuickLinks(QuickLinks quickLinks) {
            base.AddObject("QuickLinks", quickLinks);
        }
        public void AddToSite(Site site) {
            base.AddObject("Site", site);
        }
        public void AddToSiteMapNode(SiteMapNode siteMapNode) {
            base.AddObject("SiteMapNode", siteMapNode);
        }
        public void AddToStatistics(Statistics statistics) {
            base.AddObject("Statistics", statistics);
        }
        public void AddToUser(User user) {
            base.AddObject("User", user);
        }
        public void AddToUserInGroup(UserInGroup userInGroup) {
            base.AddObject("UserInGroup", userInGroup);
        }
        public void AddToUserSession(UserSession userSession) {
            base.AddObject("UserSession", userSession);
        }
        public void AddToUserProperties(UserProperties userProperties) {
            base.AddObject("UserProperties", userProperties);
        }
        public void AddToUserPropertiesGroup(UserPropertiesGroup userPropertiesGroup) {
            base.AddObject("UserPropertiesGroup", userPropertiesGroup);
        }
    }
}
