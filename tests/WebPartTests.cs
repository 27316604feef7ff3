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

    /// <summary>The name of the part's editor field of that kind (select, textarea, text) at that position.</summary>
    static string Field(Browser browser, string part, string kind, int index = 0)
    {
        string pattern = kind == "select" ? "<select name=\"([^\"]*" : "<input[^>]*name=\"([^\"]*";
        return Regex.Matches(browser.Html, pattern + part + "_[^\"]*)\"" + (kind == "text" ? "[^>]*type=\"text\"" : "")).Cast<Match>().ElementAt(index).Groups[1].Value;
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
}
