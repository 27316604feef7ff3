/*
 * Exercises the business managers directly, each test on its own SQLite database built from the
 * site's SQL script in a fresh temporary directory. The static constructor runs once and puts the
 * client configuration system back after HttpRuntime has started. xUnit makes a new instance for
 * every test, so the instance constructor and Dispose run around each one: the constructor points
 * DataDirectory at the new directory and builds the database there, and Dispose clears
 * HttpContext.Current and deletes the directory. Each test creates rows, reads them back, edits
 * and deletes them, and also checks the seeded rows the script provides.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using TelroMex.Business.Manager;
using Xunit;
using Model = TelroMex.Business.Model;
using SiteMapNode = TelroMex.Business.Manager.SiteMapNode;

/// <summary>
/// The business managers against a fresh database made from site/App_Data/TelroMex.sql for each
/// test, reached through App.config as the site reaches it through web.config.
/// </summary>
public class ManagerTests : IDisposable
{
    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so every test instance gets its own
    /// directory and no two tests share a database file.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "telromex-db-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Starting System.Web's HttpRuntime swaps Mono's configuration system for the web one, which
    /// finds no web.config outside a hosted site; the client one (the test's .dll.config) is put
    /// back afterwards.
    /// </summary>
    static ManagerTests()
    {
        // Forcing the type initializer here makes its configuration swap happen now, before the
        // reset below, rather than later when a test first touches System.Web and would undo the
        // reset.
        RuntimeHelpers.RunClassConstructor(typeof(HttpRuntime).TypeHandle);
        // The client configuration type is not public, so it is looked up by name and created with
        // its nonpublic constructor; if the lookup returns null the static constructor throws and
        // every test in the class fails.
        Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
        typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)
            .SetValue(null, Activator.CreateInstance(client, true));
    }

    public ManagerTests()
    {
        EntityHost.Startup.Register();
        Directory.CreateDirectory(_dir);
        // A connection string that uses |DataDirectory| then resolves into this test's directory;
        // the trailing separator keeps a following file name from being joined onto the directory
        // name.
        AppDomain.CurrentDomain.SetData("DataDirectory", _dir + Path.DirectorySeparatorChar);
        // The script is found two levels above the build output: with a base directory of
        // tests/bin/, "../../site/App_Data/TelroMex.sql" resolves beside the tests folder.
        Global.CreateDatabase(Path.Combine(_dir, "TelroMex.db"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../site/App_Data/TelroMex.sql"));
    }

    public void Dispose()
    {
        // StatisticsManager sets a fake request context; clearing it keeps a later test on the
        // same thread from seeing that request.
        HttpContext.Current = null;
        Directory.Delete(_dir, true);
    }

    [Fact]
    public void BlogManager()
    {
        var blog = new Model.Blog { Name = "News", Created = DateTime.Now, CreatedBy = "admin" };
        Blog.Create(blog);
        // Create fills in the new ID on the passed entity, which is what makes this read-back
        // possible.
        blog = Blog.GetByID(blog.ID);
        blog.Name = "Notes";
        Blog.Edit(blog);
        // The database is fresh, so the one blog created here is the only one GetAll can return.
        Assert.Equal(new[] { "Notes" }, Blog.GetAll().Select(b => b.Name));
        // CreatedBy was never touched after the read-back, so this shows Edit keeps columns that
        // were not changed.
        Assert.Equal("admin", Blog.GetByID(blog.ID).CreatedBy);

        Blog.Delete(blog.ID);
        // A missing ID gives null here rather than an exception.
        Assert.Null(Blog.GetByID(blog.ID));
    }

    [Fact]
    public void BlogCategoryManager()
    {
        int blogId = NewBlog();
        var second = new Model.BlogCategory { ID_Blog = blogId, Title = "B", Description = "", Created = DateTime.Now };
        BlogCategory.Create(second);
        // Create succeeds with Description and Created left unset.
        BlogCategory.Create(new Model.BlogCategory { ID_Blog = blogId, Title = "C" });
        var edited = BlogCategory.GetByID(second.ID);
        edited.Title = "A";
        BlogCategory.Edit(edited);

        var list = BlogCategory.GetByBlog(blogId);
        // The order A, C matches both creation order and title order.
        Assert.Equal(new[] { "A", "C" }, list.Select(c => c.Title));
        // The Blog navigation property is filled in, giving the name "News" that NewBlog used.
        Assert.Equal("News", list[0].Blog.Name);

        BlogCategory.Delete(second.ID);
        Assert.Null(BlogCategory.GetByID(second.ID));
        // Deleting one category leaves the other one under the same blog.
        Assert.Single(BlogCategory.GetByBlog(blogId));
    }

    [Fact]
    public void BlogPostManager()
    {
        int blogId = NewBlog();
        var category = new Model.BlogCategory { ID_Blog = blogId, Title = "General" };
        BlogCategory.Create(category);
        // The old post is dated 17 March 2020 and has no category; the new one is dated now and
        // has the category.
        var old = new Model.BlogPost { ID_Blog = blogId, Title = "Old", Text = "1", Created = new DateTime(2020, 3, 17, 10, 0, 0) };
        var post = new Model.BlogPost { ID_Blog = blogId, ID_BlogCategory = category.ID, Title = "New", Text = "2", Created = DateTime.Now };
        BlogPost.Create(old);
        BlogPost.Create(post);

        // The posts were inserted as Old then New, so GetByBlog returns them in the reverse order.
        Assert.Equal(new[] { "New", "Old" }, BlogPost.GetByBlog(blogId).Select(p => p.Title));
        Assert.Equal(new[] { post.ID }, BlogPost.GetByBlogCategory(category.ID).Select(p => p.ID));
        // Passing 1 March 2020 returns the 17 March post but not the one dated now, so the archive
        // query bounds both ends rather than taking everything after the date.
        Assert.Equal(new[] { old.ID }, BlogPost.GetByArchive(new DateTime(2020, 3, 1)).Select(p => p.ID));

        var edited = BlogPost.GetByID(old.ID);
        edited.Text = "changed";
        // Giving the old post the category is what raises the category's post count to 2 below.
        edited.ID_BlogCategory = category.ID;
        BlogPost.Edit(edited);
        var reread = BlogPost.GetByID(old.ID);
        Assert.Equal("changed", reread.Text);
        // Edit leaves the original creation time unchanged.
        Assert.Equal(new DateTime(2020, 3, 17, 10, 0, 0), reread.Created);
        Assert.Equal("News", reread.Blog.Name);
        Assert.Equal(2, BlogPost.GetByBlogCategory(category.ID).Count);

        BlogPost.Delete(old.ID);
        Assert.Null(BlogPost.GetByID(old.ID));
    }

    [Fact]
    public void BlogCommentManager()
    {
        var post = new Model.BlogPost { ID_Blog = NewBlog(), Title = "Post", Created = DateTime.Now };
        BlogPost.Create(post);
        // The first comment is dated one minute earlier and is inserted first.
        var first = new Model.BlogComment { ID_BlogPost = post.ID, Title = "First", Text = "a", Created = DateTime.Now.AddMinutes(-1), CreatedBy = "[Guest]" };
        BlogComment.Create(first);
        BlogComment.Create(new Model.BlogComment { ID_BlogPost = post.ID, Title = "Second", Text = "b", Created = DateTime.Now, CreatedBy = "admin" });
        var edited = BlogComment.GetByID(first.ID);
        edited.Text = "changed";
        BlogComment.Edit(edited);

        var list = BlogComment.GetByBlogPost(post.ID);
        // Comments come back in the reverse of insertion order, so the edited First comment is at
        // index 1.
        Assert.Equal(new[] { "Second", "First" }, list.Select(c => c.Title));
        Assert.Equal("changed", list[1].Text);
        // The post's BlogComment collection reflects the comments stored for it.
        Assert.Equal(2, BlogPost.GetByID(post.ID).BlogComment.Count);

        BlogComment.Delete(first.ID);
        Assert.Null(BlogComment.GetByID(first.ID));
        Assert.Single(BlogPost.GetByID(post.ID).BlogComment);
    }

    [Fact]
    public void ExtensionManager()
    {
        string message;
        // These four checks read extensions seeded by the SQL script: aspx is an active page form,
        // master may be created new, jpg may not, and config is hidden.
        Assert.Equal("AsActivePageForm", Extension.GetByExt("aspx").ExtensionType);
        Assert.Contains(Extension.GetByCreateNew(), e => e.Ext == "master");
        Assert.DoesNotContain(Extension.GetByCreateNew(), e => e.Ext == "jpg");
        Assert.True(Extension.GetByExt("config").Hidden);

        // "txt" already exists in the seed, so Create reports that through the out message; "md"
        // is absent and is added.
        Extension.Create(NewExtension("txt"), out message);
        Assert.Equal("Extension already exist.", message);
        Extension.Create(NewExtension("md"), out message);
        Assert.Equal("New extension added.", message);

        var md = Extension.GetByExt("md");
        md.Name = "Markdown";
        // Turning on AllowCreate is what makes md appear in GetByCreateNew below.
        md.AllowCreate = true;
        Extension.Edit(md, out message);
        Assert.Equal("Extension saved.", message);
        Assert.Equal("Markdown", Extension.GetAll().Single(e => e.Ext == "md").Name);
        Assert.Contains(Extension.GetByCreateNew(), e => e.Ext == "md");

        Extension.Delete(md.ID, out message);
        Assert.Equal("Extension deleted.", message);
        Assert.Null(Extension.GetByExt("md"));
    }

    [Fact]
    public void GroupManager()
    {
        var group = new Model.Group { Name = "Editors", Description = "" };
        Group.Create(group);
        group.Description = "Edit pages";
        Group.Edit(group);
        Assert.Equal("Edit pages", Group.GetById(group.ID).Description);
        // The fresh database holds no groups other than the one created here.
        Assert.Equal(new[] { "Editors" }, Group.GetAll().Select(g => g.Name));

        Group.Delete(group.ID);
        Assert.Null(Group.GetById(group.ID));
    }

    [Fact]
    public void QuickLinkManager()
    {
        int groupId = NewQuickLinks();
        // The link with Ordering 2 is inserted before the one with Ordering 1, so the First,
        // Second result below is not the order of insertion.
        var second = new Model.QuickLink { ID_QuickLinks = groupId, Title = "Second", Url = "~/b.aspx", Ordering = 2 };
        QuickLink.Create(second);
        QuickLink.Create(new Model.QuickLink { ID_QuickLinks = groupId, Title = "First", Url = "~/a.aspx", Ordering = 1 });
        var edited = QuickLink.GetByID(second.ID);
        edited.Target = "_blank";
        QuickLink.Edit(edited);

        var links = QuickLink.GetByQuickLinks(groupId);
        Assert.Equal(new[] { "First", "Second" }, links.Select(l => l.Title));
        Assert.Equal("_blank", links[1].Target);
        // Each link's QuickLinks property is its parent group, named "Links" by NewQuickLinks.
        Assert.Equal("Links", links[0].QuickLinks.Name);

        QuickLink.Delete(second.ID);
        Assert.Null(QuickLink.GetByID(second.ID));
    }

    [Fact]
    public void QuickLinksManager()
    {
        int groupId = NewQuickLinks();
        // This link is created without Ordering or Target.
        QuickLink.Create(new Model.QuickLink { ID_QuickLinks = groupId, Title = "Home", Url = "~/" });
        var edited = QuickLinks.GetByID(groupId);
        edited.Active = false;
        edited.Name = "Footer";
        QuickLinks.Edit(edited);
        var all = QuickLinks.GetAll();
        Assert.Equal(new[] { "Footer" }, all.Select(q => q.Name));
        Assert.False(all[0].Active);
        // The group's QuickLink collection holds the single Home link created above.
        Assert.Single(all[0].QuickLink);

        QuickLinks.Delete(groupId);
        Assert.Null(QuickLinks.GetByID(groupId));
        // Deleting the group also leaves no links under its ID.
        Assert.Empty(QuickLink.GetByQuickLinks(groupId));
    }

    [Fact]
    public void SiteManager()
    {
        var site = TelroMex.Business.Manager.Site.Get();
        // These are the seeded site settings: the welcome page, GenerateMeta turned on and a
        // ReVisit value of 7.
        Assert.Equal("~/Web/Default.aspx", site.WelcomePagePath);
        Assert.True(site.GenerateMeta);
        Assert.Equal(7, site.ReVisit);

        site.Title = "My site";
        site.GenerateMeta = false;
        TelroMex.Business.Manager.Site.Edit(site);
        // Re-reading shows the edits were stored, not just kept on the object.
        site = TelroMex.Business.Manager.Site.Get();
        Assert.Equal("My site", site.Title);
        Assert.False(site.GenerateMeta);
    }

    [Fact]
    public void SiteMapNodeManager()
    {
        // A new site's navigation has its Home node at the welcome page.
        Model.SiteMapNode root = SiteMapNode.GetRootNodes().Single();
        // The seeded Home node is the only root.
        Assert.Equal("~/Web/Default.aspx", root.Url);
        // A second root with Ordering 2 sorts after Home, giving the Home, Other order checked
        // below.
        SiteMapNode.Create(new Model.SiteMapNode { Title = "Other", Ordering = 2 });
        // ID_SiteMapNode holds the parent's ID, so this makes About a child of Home and Team a
        // child of About.
        var child = new Model.SiteMapNode { ID_SiteMapNode = root.ID, Title = "About" };
        SiteMapNode.Create(child);
        var grandchild = new Model.SiteMapNode { ID_SiteMapNode = child.ID, Title = "Team" };
        SiteMapNode.Create(grandchild);
        // The object that Create filled in is edited directly, without reading it back first.
        child.Title = "About us";
        SiteMapNode.Edit(child);

        Assert.Equal(new[] { "Home", "Other" }, SiteMapNode.GetRootNodes().Select(n => n.Title));
        var children = SiteMapNode.GetByParentNode(root.ID);
        Assert.Equal(new[] { "About us" }, children.Select(n => n.Title));
        // SiteMapNode2 resolves to the parent node, and SiteMapNode1 on About holds its one child,
        // Team.
        Assert.Equal("Home", children[0].SiteMapNode2.Title);
        Assert.Single(SiteMapNode.GetByID(child.ID).SiteMapNode1);

        // Deleting Home takes its whole subtree with it; for the removed grandchild GetByID throws
        // InvalidOperationException, unlike the managers above, which return null.
        SiteMapNode.Delete(root.ID);
        Assert.Equal(new[] { "Other" }, SiteMapNode.GetRootNodes().Select(n => n.Title));
        Assert.Throws<InvalidOperationException>(() => SiteMapNode.GetByID(grandchild.ID));
    }

    [Fact]
    public void StatisticsManager()
    {
        // The request carries a Chrome user agent, from which the visit's Browser column becomes
        // "Chrome".
        var request = new VisitRequest("Mozilla/5.0 (X11; Ubuntu; Linux x86_64) AppleWebKit/537.36 Chrome/120.0 Safari/537.36");
        HttpContext.Current = new HttpContext(request);
        // An in-process session with ID "s1" and a 20-minute timeout is attached so the visitor
        // GUID can be stored in it.
        SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s1",
            new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        // Statistics.Create takes the visit's Guid from this session key, as the "visitor-1" check
        // below shows.
        HttpContext.Current.Session["_VisitorGuid"] = "visitor-1";

        // The first visit has no Referer and is stored as "Direct Visit"; the second stores the
        // referrer URL as given.
        Statistics.Create();
        request.Referer = "http://example.org/";
        Statistics.Create();

        var all = Statistics.GetAll();
        Assert.Equal(new[] { "Direct Visit", "http://example.org/" }, all.Select(s => s.Ref));
        var visit = Statistics.GetByID(all[0].ID);
        Assert.Equal("visitor-1", visit.Guid);
        Assert.Equal("Chrome", visit.Browser);
        Assert.Equal("127.0.0.1", visit.IP);
        // The page comes from the path and query passed to VisitRequest's base constructor:
        // Web/Default.aspx with Id=3.
        Assert.EndsWith("/Web/Default.aspx?Id=3", visit.Page);
        Assert.NotNull(visit.DateTime);
    }

    [Fact]
    public void UserManager()
    {
        // The stored password is GetSHA512's output; 512 bits written as hex is 128 characters,
        // which the next check confirms.
        var user = new Model.User { Username = "admin", Password = User.GetSHA512("secret") };
        User.Create(user);
        Assert.Equal(128, user.Password.Length);
        // Validate takes the plain password and matches it against the stored hash; a wrong
        // password and an unknown user both give null.
        Assert.Equal(user.ID, User.Validate("admin", "secret").ID);
        Assert.Null(User.Validate("admin", "wrong"));
        Assert.Null(User.Validate("nobody", "secret"));

        user.Password = User.GetSHA512("changed");
        // After the hash is changed, only the new password validates.
        User.Edit(user);
        Assert.NotNull(User.Validate("admin", "changed"));
        Assert.Single(User.GetAllUsers());

        string guid = Guid.NewGuid().ToString();
        // UpdateSession reports true for a known session GUID and false for an unknown one, and
        // GetUser returns null for the unknown one.
        User.AddSession(new Model.UserSession { ID_User = user.ID, SessionGuid = guid, SessionTimeOut = 20 });
        Assert.True(User.UpdateSession(guid));
        Assert.False(User.UpdateSession("unknown"));
        Assert.Equal("admin", User.GetUser(guid).Username);
        Assert.Null(User.GetUser("unknown"));

        User.Delete(user.ID);
        // Deleting the only user leaves the user list empty.
        Assert.Empty(User.GetAllUsers());
    }

    static int NewBlog()
    {
        var blog = new Model.Blog { Name = "News", Created = DateTime.Now };
        Blog.Create(blog);
        // The ID comes from Create; CreatedBy is left unset.
        return blog.ID;
    }

    static int NewQuickLinks()
    {
        // The name "Links" is what QuickLinkManager expects on each link's parent group.
        var links = new Model.QuickLinks { Name = "Links", Active = true, Created = DateTime.Now };
        QuickLinks.Create(links);
        return links.ID;
    }

    static Model.Extension NewExtension(string ext)
    {
        // The icon URLs are empty strings and the type is AsTextBased; only Ext varies between
        // calls.
        return new Model.Extension { Ext = ext, Name = ext, BigIconUrl = "", SmallIconUrl = "", AllowUpload = true, ExtensionType = "AsTextBased" };
    }

    /// <summary>
    /// A page request with a browser's user agent and an optional referrer.
    /// </summary>
    class VisitRequest : SimpleWorkerRequest
    {
        readonly string _userAgent;
        /// <summary>
        /// Set this between requests; while it is null the request reports no referrer header.
        /// </summary>
        public string Referer;

        /// <summary>
        /// Maps virtual "/" onto the test's base directory and requests Web/Default.aspx with query
        /// Id=3; the response is written to TextWriter.Null and discarded.
        /// </summary>
        public VisitRequest(string userAgent) : base("/", AppDomain.CurrentDomain.BaseDirectory, "Web/Default.aspx", "Id=3", TextWriter.Null)
        {
            _userAgent = userAgent;
        }

        public override string GetKnownRequestHeader(int index)
        {
            // Only the user agent and referrer headers are supplied here; every other header falls
            // through to the base class.
            if (index == HeaderUserAgent) return _userAgent;
            if (index == HeaderReferer) return Referer;
            return base.GetKnownRequestHeader(index);
        }
    }
}
