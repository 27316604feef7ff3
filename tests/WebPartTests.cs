/*
 * Builds pages from copies of Default.aspx, adds web parts to the page's zone through the catalog,
 * sets their properties in the editor zone by postbacks, and then reads the pages as anonymous
 * visitors. Blog, site-map and quick-link data is written in-process through the manager classes,
 * which reach the running site's database once DataDirectory points at its App_Data. Behaviour
 * that needs script, such as validators, the rich text editor, the image rotator and the login
 * forms, is driven through a Selenium browser instead. Mail is read from the files that land in a
 * folder beside the site's directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using TelroMex.Business.Manager;
using OpenQA.Selenium;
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
        // Forces ManagerTests' static constructor to run first, so whatever it prepares is in
        // place before any test here calls the managers.
        RuntimeHelpers.RunClassConstructor(typeof(ManagerTests).TypeHandle);
        EntityHost.Startup.Register();
    }

    public WebPartTests(Site site)
    {
        _site = site;
        // Connection strings that use |DataDirectory| resolve against this value, so the managers
        // called in-process open the running site's App_Data.
        AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(_site.Dir, "App_Data") + Path.DirectorySeparatorChar);
    }

    /// <summary>A new page on the welcome page's master (as the file manager makes it), opened by a signed-in user in shared scope.</summary>
    Browser Editor(string page)
    {
        // File.Copy does not overwrite here, so each test must use a page name that no other test
        // uses; the copy keeps the welcome page's master and zone.
        File.Copy(_site.Physical("~/Web/Default.aspx"), _site.Physical("~/Web/" + page + ".aspx"));
        Browser editor = Browser.SignedIn(_site);
        editor.Get("/Web/" + page + ".aspx");
        // The editor starts in user scope, and this toggle switches it to shared scope, so parts
        // added afterwards are seen by visitors.
        editor.Click("lib_ToggleScope");
        return editor;
    }

    static void Mode(Browser browser, string mode)
    {
        // The new display mode takes effect only after a postback whose event target is the mode
        // list itself.
        browser.Set("ddl_Mode", mode).PostBack(browser.Name("ddl_Mode"), "");
    }

    /// <summary>Adds the catalog's part to the zone and returns the ID it gets on the page.</summary>
    static string Add(Browser browser, string catalogId)
    {
        Mode(browser, "Catalog");
        // cz$ prefixes the catalog zone's controls: the part's checkbox is ticked and the zone's
        // Add button posts it.
        browser.Check("cz$" + catalogId, true).Click("cz$Add");
        // Parts get ids of the form wpN in the zone, and the last one on the page is taken as the
        // new part, which holds as long as new parts are appended to the zone.
        return Regex.Matches(browser.Html, "id=\"ctl00_wpz_(wp\\d+)\"").Cast<Match>().Last().Groups[1].Value;
    }

    /// <summary>Opens the part in the editor zone, sets the given fields (by the end of their name) and clicks OK.</summary>
    static void Edit(Browser browser, string part, params string[] fields)
    {
        Mode(browser, "Edit");
        // The zone's edit verb is a postback to ctl00$wpz with edit: plus the part id as its
        // argument, which opens that part in the editor zone.
        browser.PostBack("ctl00$wpz", "edit:" + part);
        // fields alternates a name ending and its value, so i steps by two: for example
        // pgep$ImageUrl, then the URL for it.
        for (int i = 0; i < fields.Length; i += 2) browser.Set(fields[i], fields[i + 1]);
        browser.Click("ez$OK");
    }

    /// <summary>The name of the field of that kind (select, text) in the part's editor, at that position.</summary>
    static string Field(Browser browser, string part, string kind, int index = 0)
    {
        // For kind text the pattern matches <input type="text" with an optional value attribute
        // before the name; a select has no type attribute to match.
        string pattern = kind == "select" ? "<select name=\"([^\"]*" : "<input type=\"" + kind + "\" (?:value=\"[^\"]*\" )?name=\"([^\"]*";
        // Only names holding the part id followed by an underscore count, and index picks the nth
        // of them in page order.
        return Regex.Matches(browser.Html, pattern + part + "_[^\"]*)\"").Cast<Match>().ElementAt(index).Groups[1].Value;
    }

    /// <summary>
    /// Uses an anonymous Browser, so the result is the page as visitors see it.
    /// </summary>
    string Visit(string page) { return new Browser(_site).Get("/Web/" + page + ".aspx"); }

    static int Seed(Model.Blog blog, Model.BlogCategory category, params Model.BlogPost[] posts)
    {
        // Create must fill in each new ID, because the category and the posts are linked by IDs
        // read after saving; that forces the order blog, then category, then posts.
        Blog.Create(blog);
        category.ID_Blog = blog.ID;
        BlogCategory.Create(category);
        foreach (Model.BlogPost post in posts)
        {
            post.ID_Blog = blog.ID;
            post.ID_BlogCategory = category.ID;
            BlogPost.Create(post);
        }
        // Callers also read category.ID and post.ID back from the objects they passed in.
        return blog.ID;
    }

    [Fact]
    public void PartIsAddedInCatalogModeSetInEditModeAndShownToVisitors()
    {
        Browser editor = Editor("AddEdit");
        // Catalog entries appear on the page only once catalog mode is on.
        Assert.DoesNotContain("cz$ImageWP", editor.Html);
        string part = Add(editor, "ImageWP");
        Assert.Contains("<div class=\"WebPart_Title\">Image</div>", editor.Html);

        Edit(editor, part, "pgep$ImageUrl", "/pics/logo.png", "pgep$ImageAlternateText", "Logo");
        // The editor zone's OK button is gone once the edit is applied and the editor closes.
        Assert.DoesNotContain("ez$OK", editor.Html);
        Mode(editor, "Browse");
        Assert.Contains("src=\"/pics/logo.png\"", editor.Html);
        Assert.Matches("<img[^>]*alt=\"Logo\"", Visit("AddEdit"));
        // Visitors get no display-mode list.
        Assert.DoesNotContain("ddl_Mode", Visit("AddEdit"));
    }

    [Fact]
    public void UserScopePartsAreTheUsersOwnUntilThePageIsResetInTheirScope()
    {
        // These pages are copied by hand instead of through Editor, so the browser stays in user
        // scope for the first Add.
        File.Copy(_site.Physical("~/Web/Default.aspx"), _site.Physical("~/Web/Scope.aspx"));
        File.Copy(_site.Physical("~/Web/Default.aspx"), _site.Physical("~/Web/ScopeOther.aspx"));
        Browser editor = Browser.SignedIn(_site);
        editor.Get("/Web/Scope.aspx");
        Add(editor, "CalendarWP");
        // The calendar added in user scope shows for the signed-in user but not for the anonymous
        // visitor.
        Assert.Contains("Calendar", editor.Get("/Web/Scope.aspx"));
        Assert.DoesNotContain("WebPart_Title", Visit("Scope"));

        editor.Click("lib_ToggleScope");
        // In shared scope the user's own calendar is not shown.
        Assert.DoesNotContain("WebPart_Title", editor.Html);
        Add(editor, "LoginNameWP");
        Assert.Contains("Login name", Visit("Scope"));
        editor.Get("/Web/ScopeOther.aspx");
        // The chosen scope stays in force on the other page, so the image becomes a shared part
        // there, as the visitor check on ScopeOther shows.
        Add(editor, "ImageWP");

        // The reset takes this page's shared parts only: not another page's, nor the user's own.
        editor.Get("/Web/Scope.aspx");
        editor.Click("lib_ResetPage");
        Assert.DoesNotContain("WebPart_Title", editor.Html);
        Assert.Contains("<div class=\"WebPart_Title\">Image</div>", Visit("ScopeOther"));
        editor.Click("lib_ToggleScope");
        Assert.Contains("Calendar", editor.Html);
        // Back in user scope, resetting removes the user's own calendar.
        editor.Click("lib_ResetPage");
        Assert.DoesNotContain("WebPart_Title", editor.Html);
    }

    [Fact]
    public void BlogPostsByBlogCategoryAndMonth()
    {
        // Going back two months keeps the old posts out of the current month.
        DateTime old = DateTime.Now.AddMonths(-2);
        var category = new Model.BlogCategory { Title = "Releases" };
        int blog = Seed(new Model.Blog { Name = "Posts blog" }, category,
            new Model.BlogPost { Title = "Fresh post", Description = "New things", Created = DateTime.Now, CreatedBy = "admin" },
            new Model.BlogPost { Title = "Old post", Created = old, CreatedBy = "admin" });
        // The other blog's post falls in the same old month but has a different blog and category,
        // so it shows only when filtering by date.
        Seed(new Model.Blog { Name = "Other blog" }, new Model.BlogCategory { Title = "Other" }, new Model.BlogPost { Title = "Other post", Created = old });
        Browser editor = Editor("Posts");
        string part = Add(editor, "PostsWP");
        Mode(editor, "Edit");
        editor.PostBack("ctl00$wpz", "edit:" + part);
        // The part's first select picks the blog, and its first text box holds the page that post
        // links go to, as the href check shows.
        editor.Set(Field(editor, part, "select"), blog.ToString()).Set(Field(editor, part, "text"), "Read.aspx");
        editor.Click("ez$OK");

        string html = Visit("Posts");
        Assert.Contains("Fresh post", html);
        Assert.Contains("New things", html);
        Assert.Contains("href=\"Read.aspx?Id=", html);
        Assert.DoesNotContain("Other post", html);
        // Filtering by category shows that category's posts, including the old one, but not the
        // other blog's post.
        html = new Browser(_site).Get("/Web/Posts.aspx?Category=" + category.ID);
        Assert.Contains("Old post", html);
        Assert.DoesNotContain("Other post", html);
        // The Date value is the year and the unpadded month number joined by a dash; two months
        // back from May gives the year followed by -3. The date filter spans blogs.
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
        // Visitors pass the post's id in the address; without Id the part shows no post, as the
        // last check confirms.
        string html = new Browser(_site).Get("/Web/Post.aspx?Id=" + post.ID);
        Assert.Contains("<h2>Single post</h2>", html);
        // The post's HTML body is written out as stored, not encoded.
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
        // Category links point at Default.aspx with the category id and take the description as
        // their title.
        Assert.Contains("<a href=\"Default.aspx?Category=" + category.ID + "\" title=\"Guides\">Howtos</a>", Visit("Categories"));
    }

    [Fact]
    public void BlogArchivesListTheLastMonths()
    {
        Browser editor = Editor("Archives");
        string part = Add(editor, "ArchivesWP");
        // Archives sets how many months are listed, and ViewByArchiveUrl sets the page the links
        // go to.
        Edit(editor, part, "pgep$Archives", "3", "pgep$ViewByArchiveUrl", "Posts.aspx");
        DateTime last = DateTime.Now.AddMonths(-1);
        string html = Visit("Archives");
        // With Archives set to 3, exactly three month links are written.
        Assert.Equal(3, Regex.Matches(html, "href=\"Posts.aspx\\?Date=").Count);
        // Last month is among them, linked as year-month and labelled with its full month name and
        // year.
        Assert.Contains("href=\"Posts.aspx?Date=" + last.Year + "-" + last.Month + "\">" + last.ToString("MMMM") + " " + last.Year, html);
    }

    [Fact]
    public void BlogCommentsAreShownAndAddedBySignedInUsers()
    {
        var post = new Model.BlogPost { Title = "Commented", Created = DateTime.Now };
        Seed(new Model.Blog { Name = "Comments blog" }, new Model.BlogCategory { Title = "Any" }, post);
        // A comment is seeded directly to show that existing comments are listed.
        BlogComment.Create(new Model.BlogComment { ID_BlogPost = post.ID, Title = "First", Text = "Nice", Created = DateTime.Now, CreatedBy = "[Guest]" });
        Browser editor = Editor("Comments");
        string part = Add(editor, "CommentsWP");
        // The post id in the address chooses which post's comments are shown and added to.
        editor.Get("/Web/Comments.aspx?Id=" + post.ID);
        editor.Set(part + "_tb_CommentAdd_TitleRow_Value", "Second").Set(part + "_tb_CommentAdd_CommentRow_Value", "Thanks & more");
        // The Submit input's generated name is looked up and added with its value, so the posted
        // form is handled as a click on it; Post then sends the whole form.
        editor.Form[Regex.Match(editor.Html, "name=\"([^\"]*)\" value=\"Submit\"").Groups[1].Value] = "Submit";
        editor.Post(editor.Form);
        Assert.Contains("<h4>Second</h4>", editor.Html);
        // The ampersand is encoded when the comment is shown.
        Assert.Contains("Thanks &amp; more", editor.Html);

        string html = new Browser(_site).Get("/Web/Comments.aspx?Id=" + post.ID);
        Assert.Contains("<h4>First</h4>", html);
        // The new comment's info line ends with the signed-in user's name, admin.
        Assert.Matches("Second</h4>\\s*<div class=\"Blog_CommentInfo\">[^<]*, admin<", html);
        // Visitors get no form for adding comments.
        Assert.DoesNotContain("tb_CommentAdd", html);
    }

    [Fact]
    public void BlogCommentIsCheckedInTheBrowserAndStoredAsTyped()
    {
        var post = new Model.BlogPost { Title = "Checked", Created = DateTime.Now };
        Seed(new Model.Blog { Name = "Checked blog" }, new Model.BlogCategory { Title = "Any" }, post);
        Add(Editor("Checked"), "CommentsWP");
        using (Chrome chrome = Chrome.SignedIn(_site))
        {
            chrome.Get("/Web/Checked.aspx?Id=" + post.ID);
            // Without a title, the browser-side validator shows and nothing reaches the database.
            chrome.Type("textarea[id$='tb_CommentAdd_CommentRow_Value']", "First line\nSecond line").Click("input[value='Submit']");
            chrome.Find("span.Blog_CommentsWP_AddComment_RowValidator");
            Assert.Empty(BlogComment.GetByBlogPost(post.ID));

            chrome.Type("input[id$='tb_CommentAdd_TitleRow_Value']", "Two lines").Click("input[value='Submit']");
            // Until waits for the posted comment to appear before the stored text is read.
            chrome.Until(() => chrome.Driver.PageSource.Contains("<h4>Two lines</h4>"));
        }
        // The browser sends line breaks as CRLF, so they are normalised before comparing with the
        // typed text.
        Assert.Equal("First line\nSecond line", BlogComment.GetByBlogPost(post.ID).Single().Text.Replace("\r\n", "\n"));
    }

    /// <summary>Puts "About us" under the Home node that a new site's navigation has.</summary>
    static void SiteMap()
    {
        // Single throws unless exactly one root node is titled Home.
        Model.SiteMapNode home = SiteMapNode.GetRootNodes().Single(n => n.Title == "Home");
        // The child is added only when Home has none, so the two tests that call this can run in
        // either order.
        if (!SiteMapNode.GetByParentNode(home.ID).Any())
            SiteMapNode.Create(new Model.SiteMapNode { ID_SiteMapNode = home.ID, Title = "About us", Url = "/Web/About.aspx", Ordering = 1 });
    }

    [Fact]
    public void MenuShowsTheSiteMap()
    {
        SiteMap();
        Browser editor = Editor("Menu");
        Assert.Contains("href=\"Default.aspx\">Home</a>", editor.Html);
        string part = Add(editor, "MenuWP");
        // Orientation and CssClass reach the rendered menu's script options and class.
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
        Assert.Matches("<a id=\"ctl00_wpz_wp\\d+_ctl00_[0-9_]+_txt\"[^>]*href=\"/Web/About.aspx\">About us</a>", html);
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
        // The first select picks the list, and the first text box sets the CSS class that is
        // written on the ul.
        editor.Set(Field(editor, part, "select"), links.ID.ToString()).Set(Field(editor, part, "text"), "links").Click("ez$OK");
        string html = Visit("Links");
        Assert.Contains("<ul class='links'>", html);
        Assert.Matches("<a[^>]*title=\"Write to us\"[^>]*href=\"/Web/Contact.aspx\"[^>]*target=\"_blank\"|<a[^>]*href=\"/Web/Contact.aspx\"", html);
        Assert.Contains(">Contact</a>", html);
    }

    string MailFolder { get { return Path.Combine(_site.Dir + "-run", "mail", "new"); } }

    /// <summary>
    /// The count is zero when the folder does not exist yet, as before the first mail.
    /// </summary>
    int Mails() { return Directory.Exists(MailFolder) ? Directory.GetFiles(MailFolder).Length : 0; }

    /// <summary>Waits for a mail beyond those counted before, checks it goes to the user and gives the password in it.</summary>
    string MailedPassword(string user, int mailsBefore)
    {
        // Polls every 100 ms, up to 100 times or about ten seconds, until the count passes the one
        // taken before the action; after that it reads the newest file anyway.
        for (int i = 0; i < 100 && Mails() <= mailsBefore; i++) System.Threading.Thread.Sleep(100);
        // The newest file by write time is taken as the mail just sent.
        string mail = File.ReadAllText(Directory.GetFiles(MailFolder).OrderBy(File.GetLastWriteTimeUtc).Last());
        Assert.Contains("To: " + user + "@example.org", mail);
        // The password is the first run of non-space characters after Password: .
        return Regex.Match(mail, "Password: (\\S+)").Groups[1].Value;
    }

    [Fact]
    public void LoginAndPasswordRecoveryWorkOnOnePage()
    {
        Browser editor = Editor("SignIn");
        // All four parts go on one page, so login and recovery are used side by side.
        foreach (string part in new[] { "LoginWP", "PasswordRecoveryWP", "LoginNameWP", "LoginStatusWP" }) Add(editor, part);
        SecurityTests.Add(Browser.SignedIn(_site), "forgetful", "Forgot123!", false);
        // The count is taken before the recovery, so MailedPassword waits for the mail that the
        // recovery sends.
        int mails = Mails();
        // Each form is used while the other one's required fields are empty.
        using (var chrome = new Chrome(_site))
        {
            chrome.Get("/Web/SignIn.aspx");
            Assert.Contains(">Login</a>", chrome.Driver.PageSource);
            chrome.Type("input[id$='Login_UserName']", "admin").Type("input[id$='Login_Password']", "Admin123!").Click("input[id$='Login_LoginButton']");
            // Sign-in counts as done once a cookie whose name ends in AUTH is set.
            chrome.Until(() => chrome.Driver.Manage().Cookies.AllCookies.Any(c => c.Name.EndsWith("AUTH")));
            chrome.Get("/Web/SignIn.aspx");
            Assert.Contains(">admin</span>", chrome.Driver.PageSource);
            Assert.Contains(">Logout</a>", chrome.Driver.PageSource);

            // The id filters pick the recovery form's controls, because the login form also has a
            // UserName box.
            chrome.Type("input[id*='PasswordRecovery'][id$='_UserName']", "forgetful").Click("input[id*='PasswordRecovery'][id$='_SubmitButton']");
            chrome.Until(() => chrome.Driver.PageSource.Contains("Your password has been sent to you."));
        }
        Assert.Equal("/System/Default.aspx", Browser.SignedIn(_site, "forgetful", MailedPassword("forgetful", mails)).Address.AbsolutePath);
    }

    [Fact]
    public void PasswordRecoveryMailsPasswordsThatSignInAndChangePasswordSetsThem()
    {
        Add(Editor("Recovery"), "PasswordRecoveryWP");
        Add(Editor("Change"), "ChangePasswordWP");
        SecurityTests.Add(Browser.SignedIn(_site), "recovered", "Recover123!", false);
        string password = null;
        // Runs twenty recoveries, each waited for and then signed in with, so twenty generated
        // passwords are each tried.
        for (int i = 0; i < 20; i++)
        {
            int mails = Mails();
            var visitor = new Browser(_site);
            visitor.Get("/Web/Recovery.aspx");
            visitor.Set("UserName", "recovered").Click("SubmitButton");
            Assert.Contains("Your password has been sent to you.", visitor.Html);
            password = MailedPassword("recovered", mails);
            Assert.Equal("/System/Default.aspx", Browser.SignedIn(_site, "recovered", password).Address.AbsolutePath);
        }

        Browser user = Browser.SignedIn(_site, "recovered", password);
        user.Get("/Web/Change.aspx");
        // Changing the password takes the last mailed password as the current one.
        user.Set("CurrentPassword", password).Set("NewPassword", "Changed123!").Set("ConfirmNewPassword", "Changed123!").Click("ChangePasswordPushButton");
        Assert.Contains("Your password has been changed", user.Html);
        Assert.Equal("/System/Default.aspx", Browser.SignedIn(_site, "recovered", "Changed123!").Address.AbsolutePath);
    }

    [Fact]
    public void ImageRotatorShowsTheFolderImagesInTurnWithTheChosenEffect()
    {
        Directory.CreateDirectory(_site.Physical("~/Web/Pics"));
        // Creates three pictures with mixed-case extensions and one text file; empty files are
        // enough, since only the img tags are counted.
        foreach (string file in new[] { "a.jpg", "b.png", "c.GIF", "d.txt" }) File.WriteAllText(_site.Physical("~/Web/Pics/" + file), "");
        Browser editor = Editor("Rotator");
        string part = Add(editor, "ImageRotatorWP");
        // FolderUrl is the picture folder, Interval is the time between pictures, and FrameWidth
        // is the width given to each img.
        Edit(editor, part, "pgep$FolderUrl", "~/Web/Pics/", "pgep$EffectsType", "Fade", "pgep$Interval", "1", "pgep$FrameWidth", "300");
        // Only a.jpg, b.png and c.GIF are listed, each hidden at first, so the text file is left
        // out and the case of the extension does not matter.
        Assert.Equal(3, Regex.Matches(Visit("Rotator"), "<img style=\"display: none; position: absolute;\" height='200px' width='300px' src='/Web/Pics/[abc]\\.(jpg|png|GIF)'>").Count);

        using (var chrome = new Chrome(_site))
        {
            chrome.Get("/Web/Rotator.aspx");
            // The images in view with their opacity, read again and again for four and a half seconds.
            var shown = new List<string>();
            bool fading = false;
            for (DateTime end = DateTime.Now.AddSeconds(4.5); DateTime.Now < end; )
            {
                // Each entry is a visible picture's src and its computed opacity, separated by a
                // space.
                var images = ((IEnumerable<object>)chrome.Script("return $('img[src*=Pics]:visible').map(function () { return this.src + ' ' + $(this).css('opacity'); }).get();")).Cast<string>().ToList();
                // At most two pictures show at once, while one fades into the next.
                Assert.InRange(images.Count, 1, 2);
                // An opacity other than 1 means a fade was caught in progress.
                fading |= images.Any(i => !i.EndsWith(" 1"));
                // A picture is recorded when it stands alone and differs from the last one
                // recorded, so shown lists each change of picture in order.
                if (images.Count == 1 && (shown.Count == 0 || shown.Last() != images[0])) shown.Add(images[0]);
            }
            Assert.True(fading);
            // With an interval of 1, four and a half seconds leave room for four to six changes.
            Assert.InRange(shown.Count, 4, 6);
            // The first three recorded pictures all differ and the fourth is the first one again,
            // so the folder's three pictures take turns in a cycle.
            Assert.Equal(3, shown.Take(3).Distinct().Count());
            Assert.Equal(shown[0], shown[3]);
        }

        // "/" is the site root, which holds no pictures.
        Edit(editor, part, "pgep$FolderUrl", "/");
        Assert.DoesNotContain("<img style=\"display: none; position: absolute;\"", Visit("Rotator"));
    }

    [Fact]
    public void VideoPlayerEmbedsTheVideo()
    {
        Browser editor = Editor("Video");
        string part = Add(editor, "VideoPlayerWP");
        // AllowFullScreen is posted as on, as a ticked checkbox would be.
        Edit(editor, part, "pgep$VideoUrl", "/media/clip.flv", "pgep$VideoWidth", "320", "pgep$AllowFullScreen", "on");
        string html = Visit("Video");
        Assert.Contains("<object id=\"" + part + "_player\" classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" width=\"320\" height=\"0\">", html);
        // The video address goes into the player's config as JSON with encoded quotes.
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
        // Reopening the video gallery's editor shows that the preview URL was kept.
        editor.PostBack("ctl00$wpz", "edit:" + videos);
        Assert.Contains("value=\"~/Web/preview.png\"", editor.Html);
        string html = Visit("Galleries");
        // The title div closes straight into the part's own closing div, so the gallery renders no
        // content.
        Assert.Matches("<div class=\"WebPart_Title\">Image gallery</div></div>", html);
        Assert.Matches("<div class=\"WebPart_Title\">Video gallery</div></div>", html);
    }

    [Fact]
    public void CalendarTakesItsStyle()
    {
        Browser editor = Editor("Calendar");
        Edit(editor, Add(editor, "CalendarWP"), "pgep$CssClass", "cal");
        // The calendar table carries the class and shows the current month's name.
        Assert.Matches("<table[^>]*class=\"cal\"[^>]*>(.|\\n)*" + DateTime.Now.ToString("MMMM"), Visit("Calendar"));
    }

    [Fact]
    public void HtmlIsWrittenInTheRichTextEditorAndShownToVisitors()
    {
        Browser editor = Editor("Html");
        string part = Add(editor, "HtmlEditorWP");
        // The editor part keeps its HTML URI-escaped in a hidden field, so the value is set
        // escaped here.
        Edit(editor, part, part + "_hf_HtmlValue", Uri.EscapeDataString("<h1>Welcome</h1>"));
        Assert.Contains("<h1>Welcome</h1>", Visit("Html"));

        using (Chrome chrome = Chrome.SignedIn(_site))
        {
            chrome.Get("/Web/Html.aspx");
            // In Selenium the steps go through the page's own controls: shared scope, then Edit
            // mode, then the part's edit verb.
            chrome.Click("a[id$='lib_ToggleScope']").Click("select[name$='ddl_Mode'] option[value='Edit']").Click("a[href*='edit:" + part + "']");
            chrome.Click("input[value='Rich Text Editor']");
            // elm1_ifr is the editing frame, and its body starts with the stored HTML.
            Assert.Equal("<h1>Welcome</h1>", chrome.Script("return window.frames['elm1_ifr'].document.body.innerHTML"));
            chrome.Driver.SwitchTo().Frame("elm1_ifr");
            // The keys go into the heading and append to its end.
            chrome.Driver.FindElement(By.TagName("h1")).SendKeys(Keys.End + " back");
            chrome.Driver.SwitchTo().DefaultContent();
            // Save writes the editor's content back before OK applies the part.
            chrome.Click("input[value='Save']").Click("input[id$='ez_OK']");
            // The editor zone closes once OK has been applied.
            chrome.Until(() => chrome.Driver.FindElements(By.CssSelector("input[id$='ez_OK']")).Count == 0);
        }
        Assert.Contains("<h1>Welcome back</h1>", Visit("Html"));
    }

    [Fact]
    public void PageViewFramesThePage()
    {
        Browser editor = Editor("Frame");
        string part = Add(editor, "PageViewWP");
        Edit(editor, part, "pgep$PageUrl", "/Web/Default.aspx", "pgep$IFrameHeight", "400");
        // The unset class and width are written as empty attributes.
        Assert.Contains("<iframe src=\"/Web/Default.aspx\" frameborder=\"1\" class=\"\" height=\"400\" width=\"\"></iframe>", Visit("Frame"));
        Edit(editor, part, "pgep$PageUrl", "javascript:alert(1)");
        // A javascript: address is written as an empty src.
        Assert.Contains("<iframe src=\"\"", Visit("Frame"));
    }

    [Fact]
    public void XmlShowsTheTransformedDocument()
    {
        File.WriteAllText(_site.Physical("~/Web/data.xml"), "<items><item>One</item><item>Two</item></items>");
        File.WriteAllText(_site.Physical("~/Web/data.xslt"), "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><ol><xsl:for-each select=\"items/item\"><li><xsl:value-of select=\".\" /></li></xsl:for-each></ol></xsl:template></xsl:stylesheet>");
        Browser editor = Editor("Xml");
        // DocumentSource and TransformSource take virtual paths, and the part renders the XSLT
        // result inline.
        Edit(editor, Add(editor, "XmlWP"), "pgep$DocumentSource", "~/Web/data.xml", "pgep$TransformSource", "~/Web/data.xslt");
        Assert.Contains("<ol><li>One</li><li>Two</li></ol>", Visit("Xml"));
    }

    [Fact]
    public void DataPartsHaveNoContentOfTheirOwn()
    {
        Browser editor = Editor("Data");
        foreach (string part in new[] { "GridViewWP", "FormViewWP", "DetailsViewWP" }) Add(editor, part);
        string html = Visit("Data");
        // Each title div closes straight into the part's closing div, so none of the three parts
        // shows any content.
        foreach (string title in new[] { "Grid view", "Form view", "Details view" })
            Assert.Contains("<div class=\"WebPart_Title\">" + title + "</div></div>", html);
    }
}
