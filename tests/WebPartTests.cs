using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using TelroMex.Business.Manager;
using Xunit;
using Model = TelroMex.Business.Model;

/// <summary>
/// The web parts of TelroMex.WebParts on pages made from the file manager's templates: added from the catalog,
/// set in edit mode, seen by visitors. Each test works on a page of its own; data is seeded through the managers.
/// </summary>
[Collection("Site")]
public class WebPartTests
{
    readonly Site _site;

    static WebPartTests()
    {
        RuntimeHelpers.RunClassConstructor(typeof(ManagerTests).TypeHandle);
        EntityHost.Startup.Register();
    }

    public WebPartTests(Site site)
    {
        _site = site;
        AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(_site.Dir, "App_Data") + Path.DirectorySeparatorChar);
    }

    /// <summary>A new page on the welcome page's master (as the file manager makes it), opened by a signed-in user in shared scope.</summary>
    Browser Editor(string page)
    {
        File.Copy(_site.Physical("~/Web/Default.aspx"), _site.Physical("~/Web/" + page + ".aspx"));
        Browser editor = Browser.SignedIn(_site);
        editor.Get("/Web/" + page + ".aspx");
        editor.Click("lib_ToggleScope");
        return editor;
    }

    static void Mode(Browser browser, string mode)
    {
        browser.Set("ddl_Mode", mode).PostBack(browser.Name("ddl_Mode"), "");
    }

    /// <summary>Adds the catalog's part to the zone and returns the ID it gets on the page.</summary>
    static string Add(Browser browser, string catalogId)
    {
        Mode(browser, "Catalog");
        browser.Check("cz$" + catalogId, true).Click("cz$Add");
        return Regex.Matches(browser.Html, "id=\"ctl00_wpz_(wp\\d+)\"").Cast<Match>().Last().Groups[1].Value;
    }

    /// <summary>Opens the part in the editor zone, sets the given fields (by the end of their name) and clicks OK.</summary>
    static void Edit(Browser browser, string part, params string[] fields)
    {
        Mode(browser, "Edit");
        browser.PostBack("ctl00$wpz", "edit:" + part);
        for (int i = 0; i < fields.Length; i += 2) browser.Set(fields[i], fields[i + 1]);
        browser.Click("ez$OK");
    }

    /// <summary>The name of the field of that kind (select, text) in the part's editor, at that position.</summary>
    static string Field(Browser browser, string part, string kind, int index = 0)
    {
        string pattern = kind == "select" ? "<select name=\"([^\"]*" : "<input type=\"" + kind + "\" (?:value=\"[^\"]*\" )?name=\"([^\"]*";
        return Regex.Matches(browser.Html, pattern + part + "_[^\"]*)\"").Cast<Match>().ElementAt(index).Groups[1].Value;
    }

    string Visit(string page) { return new Browser(_site).Get("/Web/" + page + ".aspx"); }

    static int Seed(Model.Blog blog, Model.BlogCategory category, params Model.BlogPost[] posts)
    {
        Blog.Create(blog);
        category.ID_Blog = blog.ID;
        BlogCategory.Create(category);
        foreach (Model.BlogPost post in posts)
        {
            post.ID_Blog = blog.ID;
            post.ID_BlogCategory = category.ID;
            BlogPost.Create(post);
        }
        return blog.ID;
    }

    [Fact]
    public void PartIsAddedInCatalogModeSetInEditModeAndShownToVisitors()
    {
        Browser editor = Editor("AddEdit");
        Assert.DoesNotContain("cz$ImageWP", editor.Html);
        string part = Add(editor, "ImageWP");
        Assert.Contains("<div class=\"WebPart_Title\">Image</div>", editor.Html);

        Edit(editor, part, "pgep$ImageUrl", "/pics/logo.png", "pgep$ImageAlternateText", "Logo");
        Assert.DoesNotContain("ez$OK", editor.Html);
        Mode(editor, "Browse");
        Assert.Contains("src=\"/pics/logo.png\"", editor.Html);
        Assert.Matches("<img[^>]*alt=\"Logo\"", Visit("AddEdit"));
        Assert.DoesNotContain("ddl_Mode", Visit("AddEdit"));
    }

    [Fact]
    public void UserScopePartsAreTheUsersOwnUntilTheyAreReset()
    {
        File.Copy(_site.Physical("~/Web/Default.aspx"), _site.Physical("~/Web/Scope.aspx"));
        Browser editor = Browser.SignedIn(_site);
        editor.Get("/Web/Scope.aspx");
        Add(editor, "CalendarWP");
        Assert.Contains("Calendar", editor.Get("/Web/Scope.aspx"));
        Assert.DoesNotContain("WebPart_Title", Visit("Scope"));

        editor.Click("lib_ToggleScope");
        Assert.DoesNotContain("WebPart_Title", editor.Html);
        Add(editor, "LoginNameWP");
        Assert.Contains("Login name", Visit("Scope"));

        editor.Click("lib_ResetPage");
        Assert.DoesNotContain("WebPart_Title", editor.Html);
        editor.Click("lib_ToggleScope");
        Assert.DoesNotContain("WebPart_Title", editor.Html);
    }

    [Fact]
    public void BlogPostsByBlogCategoryAndMonth()
    {
        DateTime old = DateTime.Now.AddMonths(-2);
        var category = new Model.BlogCategory { Title = "Releases" };
        int blog = Seed(new Model.Blog { Name = "Posts blog" }, category,
            new Model.BlogPost { Title = "Fresh post", Description = "New things", Created = DateTime.Now, CreatedBy = "admin" },
            new Model.BlogPost { Title = "Old post", Created = old, CreatedBy = "admin" });
        Seed(new Model.Blog { Name = "Other blog" }, new Model.BlogCategory { Title = "Other" }, new Model.BlogPost { Title = "Other post", Created = old });
        Browser editor = Editor("Posts");
        string part = Add(editor, "PostsWP");
        Mode(editor, "Edit");
        editor.PostBack("ctl00$wpz", "edit:" + part);
        editor.Set(Field(editor, part, "select"), blog.ToString()).Set(Field(editor, part, "text"), "Read.aspx");
        editor.Click("ez$OK");

        string html = Visit("Posts");
        Assert.Contains("Fresh post", html);
        Assert.Contains("New things", html);
        Assert.Contains("href=\"Read.aspx?Id=", html);
        Assert.DoesNotContain("Other post", html);
        html = new Browser(_site).Get("/Web/Posts.aspx?Category=" + category.ID);
        Assert.Contains("Old post", html);
        Assert.DoesNotContain("Other post", html);
        html = new Browser(_site).Get("/Web/Posts.aspx?Date=" + old.Year + "-" + old.Month);
        Assert.Contains("Old post", html);
        Assert.Contains("Other post", html);
        Assert.DoesNotContain("Fresh post", html);
    }

    [Fact]
    public void BlogPostShowsThePostOfTheAddress()
    {
        var post = new Model.BlogPost { Title = "Single post", Text = "<p>Body <b>text</b></p>", Created = DateTime.Now, CreatedBy = "admin" };
        Seed(new Model.Blog { Name = "Post blog" }, new Model.BlogCategory { Title = "Any" }, post);
        Add(Editor("Post"), "PostWP");
        string html = new Browser(_site).Get("/Web/Post.aspx?Id=" + post.ID);
        Assert.Contains("<h2>Single post</h2>", html);
        Assert.Contains("<p>Body <b>text</b></p>", html);
        Assert.DoesNotContain("Single post", Visit("Post"));
    }

    [Fact]
    public void BlogCategoriesOfTheChosenBlog()
    {
        var category = new Model.BlogCategory { Title = "Howtos", Description = "Guides" };
        int blog = Seed(new Model.Blog { Name = "Categories blog" }, category);
        Browser editor = Editor("Categories");
        string part = Add(editor, "CategoriesWP");
        Mode(editor, "Edit");
        editor.PostBack("ctl00$wpz", "edit:" + part);
        editor.Set(Field(editor, part, "select"), blog.ToString()).Click("ez$OK");
        Assert.Contains("<a href=\"Default.aspx?Category=" + category.ID + "\" title=\"Guides\">Howtos</a>", Visit("Categories"));
    }

    [Fact]
    public void BlogArchivesListTheLastMonths()
    {
        Browser editor = Editor("Archives");
        string part = Add(editor, "ArchivesWP");
        Edit(editor, part, "pgep$Archives", "3", "pgep$ViewByArchiveUrl", "Posts.aspx");
        DateTime last = DateTime.Now.AddMonths(-1);
        string html = Visit("Archives");
        Assert.Equal(3, Regex.Matches(html, "href=\"Posts.aspx\\?Date=").Count);
        Assert.Contains("href=\"Posts.aspx?Date=" + last.Year + "-" + last.Month + "\">" + last.ToString("MMMM") + " " + last.Year, html);
    }

    [Fact]
    public void BlogCommentsAreShownAndAddedBySignedInUsers()
    {
        var post = new Model.BlogPost { Title = "Commented", Created = DateTime.Now };
        Seed(new Model.Blog { Name = "Comments blog" }, new Model.BlogCategory { Title = "Any" }, post);
        BlogComment.Create(new Model.BlogComment { ID_BlogPost = post.ID, Title = "First", Text = "Nice", Created = DateTime.Now, CreatedBy = "[Guest]" });
        Browser editor = Editor("Comments");
        string part = Add(editor, "CommentsWP");
        editor.Get("/Web/Comments.aspx?Id=" + post.ID);
        editor.Set(part + "_tb_CommentAdd_TitleRow_Value", "Second").Set(part + "_tb_CommentAdd_CommentRow_Value", "Thanks & more");
        editor.Form[Regex.Match(editor.Html, "name=\"([^\"]*)\" value=\"Submit\"").Groups[1].Value] = "Submit";
        editor.Post(editor.Form);
        Assert.Contains("<h4>Second</h4>", editor.Html);
        Assert.Contains("Thanks &amp; more", editor.Html);

        string html = new Browser(_site).Get("/Web/Comments.aspx?Id=" + post.ID);
        Assert.Contains("<h4>First</h4>", html);
        Assert.Matches("Second</h4>\\s*<div class=\"Blog_CommentInfo\">[^<]*, admin<", html);
        Assert.DoesNotContain("tb_CommentAdd", html);
    }

    static void SiteMap()
    {
        if (SiteMapNode.GetRootNodes().Any(n => n.Title == "Home")) return;
        var home = new Model.SiteMapNode { Title = "Home", Url = "/Web/Default.aspx", Ordering = 1 };
        SiteMapNode.Create(home);
        SiteMapNode.Create(new Model.SiteMapNode { ID_SiteMapNode = home.ID, Title = "About us", Url = "/Web/About.aspx", Ordering = 1 });
    }

    [Fact]
    public void MenuShowsTheSiteMap()
    {
        SiteMap();
        Browser editor = Editor("Menu");
        Assert.Contains("href=\"/Web/Default.aspx\"", editor.Html);
        string part = Add(editor, "MenuWP");
        Edit(editor, part, "pgep$Orientation", "Vertical", "pgep$CssClass", "side");
        string html = Visit("Menu");
        Assert.Contains("About us", html);
        Assert.Contains("orientation: 'vertical'", html);
        Assert.Contains("class=\"side", html);
    }

    [Fact]
    public void TreeViewShowsTheSiteMap()
    {
        SiteMap();
        Add(Editor("Tree"), "TreeViewWP");
        string html = Visit("Tree");
        Assert.Matches("ctl00_wpz_wp\\d+_ctl00[^>]*>(.|\\n)*Home(.|\\n)*About us", html);
    }

    [Fact]
    public void QuickLinksShowTheChosenList()
    {
        var links = new Model.QuickLinks { Name = "Footer", Active = true, Created = DateTime.Now };
        QuickLinks.Create(links);
        QuickLink.Create(new Model.QuickLink { ID_QuickLinks = links.ID, Title = "Contact", Url = "/Web/Contact.aspx", Target = "_blank", Description = "Write to us" });
        Browser editor = Editor("Links");
        string part = Add(editor, "QuickLinksWP");
        Mode(editor, "Edit");
        editor.PostBack("ctl00$wpz", "edit:" + part);
        editor.Set(Field(editor, part, "select"), links.ID.ToString()).Set(Field(editor, part, "text"), "links").Click("ez$OK");
        string html = Visit("Links");
        Assert.Contains("<ul class='links'>", html);
        Assert.Matches("<a[^>]*title=\"Write to us\"[^>]*href=\"/Web/Contact.aspx\"[^>]*target=\"_blank\"|<a[^>]*href=\"/Web/Contact.aspx\"", html);
        Assert.Contains(">Contact</a>", html);
    }

    [Fact]
    public void LoginSignsTheVisitorIn()
    {
        Browser editor = Editor("SignIn");
        Add(editor, "LoginWP");
        Add(editor, "LoginNameWP");
        Add(editor, "LoginStatusWP");
        var visitor = new Browser(_site);
        visitor.Get("/Web/SignIn.aspx");
        Assert.Contains(">Login</a>", visitor.Html);
        visitor.Set("UserName", "admin").Set("Password", "Admin123!").Click("LoginButton");
        visitor.Get("/Web/SignIn.aspx");
        Assert.Contains(">admin</span>", visitor.Html);
        Assert.Contains(">Logout</a>", visitor.Html);
    }

    [Fact]
    public void PasswordRecoveryMailsANewPasswordThatChangePasswordSetsBack()
    {
        Add(Editor("Recovery"), "PasswordRecoveryWP");
        Add(Editor("Change"), "ChangePasswordWP");
        var visitor = new Browser(_site);
        visitor.Get("/Web/Recovery.aspx");
        visitor.Set("UserName", "admin").Click("SubmitButton");
        Assert.Contains("Your password has been sent to you.", visitor.Html);
        string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(_site.Dir + "-run", "mail", "new")).Single());
        Assert.Contains("To: admin@localhost", mail);
        string password = Regex.Match(mail, "Password: (\\S+)").Groups[1].Value;

        Browser user = Browser.SignedIn(_site, "admin", password);
        user.Get("/Web/Change.aspx");
        user.Set("CurrentPassword", password).Set("NewPassword", "Admin123!").Set("ConfirmNewPassword", "Admin123!").Click("ChangePasswordPushButton");
        Assert.Contains("Your password has been changed", user.Html);
        Assert.Contains("hl_SideNav_Settings", Browser.SignedIn(_site).Html);
    }

    [Fact]
    public void ImageRotatorShowsTheFolderImages()
    {
        Directory.CreateDirectory(_site.Physical("~/Web/Pics"));
        foreach (string file in new[] { "a.jpg", "b.png", "c.txt" }) File.WriteAllText(_site.Physical("~/Web/Pics/" + file), "");
        Browser editor = Editor("Rotator");
        string part = Add(editor, "ImageRotatorWP");
        Edit(editor, part, "pgep$FolderUrl", "~/Web/Pics/", "pgep$EffectsType", "Slide", "pgep$FrameWidth", "300");
        string html = Visit("Rotator");
        Assert.Equal(2, Regex.Matches(html, "<img style=\"display: none; position: absolute;\" height='200px' width='300px' src='/Web/Pics/[ab]\\.(jpg|png)'>").Count);
        Assert.Contains("{effect: 'slide'", html);
    }

    [Fact]
    public void VideoPlayerEmbedsTheVideo()
    {
        Browser editor = Editor("Video");
        string part = Add(editor, "VideoPlayerWP");
        Edit(editor, part, "pgep$VideoUrl", "/media/clip.flv", "pgep$VideoWidth", "320", "pgep$AllowFullScreen", "on");
        string html = Visit("Video");
        Assert.Contains("<object id=\"" + part + "_player\" classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" width=\"320\" height=\"0\">", html);
        Assert.Contains("config={&quot;clip&quot;:&quot;/media/clip.flv&quot;}", html);
        Assert.Contains("allowfullscreen=\"True\"", html);
    }

    [Fact]
    public void GalleriesKeepTheirFoldersAndShowNoContent()
    {
        Browser editor = Editor("Galleries");
        string images = Add(editor, "ImageGalleryWP");
        string videos = Add(editor, "VideoGalleryWP");
        Edit(editor, images, "pgep$FolderUrl", "~/Web/Pics");
        Edit(editor, videos, "pgep$FolderUrl", "~/Web/Videos", "pgep$PreviewImageUrl", "~/Web/preview.png");
        editor.PostBack("ctl00$wpz", "edit:" + videos);
        Assert.Contains("value=\"~/Web/preview.png\"", editor.Html);
        string html = Visit("Galleries");
        Assert.Matches("<div class=\"WebPart_Title\">Image gallery</div></div>", html);
        Assert.Matches("<div class=\"WebPart_Title\">Video gallery</div></div>", html);
    }

    [Fact]
    public void CalendarTakesItsStyle()
    {
        Browser editor = Editor("Calendar");
        Edit(editor, Add(editor, "CalendarWP"), "pgep$CssClass", "cal");
        Assert.Matches("<table[^>]*class=\"cal\"[^>]*>(.|\\n)*" + DateTime.Now.ToString("MMMM"), Visit("Calendar"));
    }

    [Fact]
    public void HtmlEditorShowsItsContent()
    {
        Browser editor = Editor("Html");
        string part = Add(editor, "HtmlEditorWP");
        Mode(editor, "Edit");
        editor.PostBack("ctl00$wpz", "edit:" + part);
        Assert.Contains("tiny_mce.js", editor.Html);
        editor.Set(part + "_hf_HtmlValue", Uri.EscapeDataString("<h1>Welcome</h1>")).Click("ez$OK");
        Assert.Contains("<h1>Welcome</h1>", Visit("Html"));
    }

    [Fact]
    public void PageViewFramesThePage()
    {
        Browser editor = Editor("Frame");
        string part = Add(editor, "PageViewWP");
        Edit(editor, part, "pgep$PageUrl", "/Web/Default.aspx", "pgep$IFrameHeight", "400");
        Assert.Contains("<iframe src=\"/Web/Default.aspx\" frameborder=\"1\" class=\"\" height=\"400\" width=\"\"></iframe>", Visit("Frame"));
        Edit(editor, part, "pgep$PageUrl", "javascript:alert(1)");
        Assert.Contains("<iframe src=\"\"", Visit("Frame"));
    }

    [Fact]
    public void XmlShowsTheTransformedDocument()
    {
        File.WriteAllText(_site.Physical("~/Web/data.xml"), "<items><item>One</item><item>Two</item></items>");
        File.WriteAllText(_site.Physical("~/Web/data.xslt"), "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><ol><xsl:for-each select=\"items/item\"><li><xsl:value-of select=\".\" /></li></xsl:for-each></ol></xsl:template></xsl:stylesheet>");
        Browser editor = Editor("Xml");
        Edit(editor, Add(editor, "XmlWP"), "pgep$DocumentSource", "~/Web/data.xml", "pgep$TransformSource", "~/Web/data.xslt");
        Assert.Contains("<ol><li>One</li><li>Two</li></ol>", Visit("Xml"));
    }

    [Fact]
    public void DataPartsHaveNoContentOfTheirOwn()
    {
        Browser editor = Editor("Data");
        foreach (string part in new[] { "GridViewWP", "FormViewWP", "DetailsViewWP" }) Add(editor, part);
        string html = Visit("Data");
        foreach (string title in new[] { "Grid view", "Form view", "Details view" })
            Assert.Contains("<div class=\"WebPart_Title\">" + title + "</div></div>", html);
    }
}
