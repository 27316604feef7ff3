/*
 * Drives the site's navigation admin pages through a signed-in browser and checks each result both
 * in the rendered HTML and in the stored data: SiteMap.xml for the tree and the SQLite database
 * for quick links. Buttons that validate before posting, and tree nodes, are reached by pulling
 * their postback target and argument out of the page's HTML with regexes, then posting those back.
 * Each test runs one object through add, edit and delete, and the steps depend on the page state
 * left by the step before.
 */
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;

[Collection("Site")]
public class NavigationTests
{
    readonly Site _site;
    public NavigationTests(Site site) { _site = site; }

    /// <summary>Clicks a link button that validates first (its href calls WebForm_DoPostback, not __doPostBack).</summary>
    static void Ok(Browser browser, string id)
    {
        // The href is HTML-encoded, so quotes appear as &quot;; group 1 is the full control name
        // ending in the id, with any naming-container prefix, and [^&]* stops it at the closing
        // quote.
        Match ok = Regex.Match(browser.Html, "WebForm_DoPostback\\(&quot;([^&]*" + id + ")&quot;,&quot;&quot;,null,false,true");
        Assert.True(ok.Success, id + " does not post back with validation");
        browser.PostBack(ok.Groups[1].Value, "");
    }

    static void SelectNode(Browser browser, string title)
    {
        // Group 1 is the tree's full control name and group 2 its "sel|" argument with the node's
        // numeric path, taken from the link whose text is exactly the title; if nothing matches,
        // both groups are empty strings.
        Match node = Regex.Match(browser.Html, "__doPostBack\\(&#39;([^&]*tv_SiteMap)&#39;,&#39;(sel\\|[0-9_]+)&#39;\\)\"[^>]*>" + title + "<");
        browser.PostBack(node.Groups[1].Value, node.Groups[2].Value);
    }

    string SiteMapXml()
    {
        var xml = new XmlDocument();
        xml.Load(_site.Physical("~/System/Config/SiteMap.xml"));
        // Strips these attributes together with the space before each, so only titles and nesting
        // remain; one parent with one child compares as the string at the first test's first XML
        // check.
        return Regex.Replace(xml.DocumentElement.InnerXml, " (Url|Description|Target|ImageUrl|Guid)=\"[^\"]*\"", "");
    }

    /// <summary>
    /// Reads the field's value from the browser's form under the control's posted name.
    /// </summary>
    static string Value(Browser browser, string id) { return browser.Form[browser.Name(id)]; }

    /// <summary>The field's required validator is on the page and enabled (it refuses an empty field in the browser).</summary>
    static void Required(Browser browser, string id)
    {
        Assert.Contains(id + "_rfv.evaluationfunction = \"RequiredFieldValidatorEvaluateIsValid\"", browser.Html);
        Assert.DoesNotContain(id + "_rfv.enabled", browser.Html);
    }

    [Fact]
    public void SiteMapNodesAreAddedEditedAndDeletedThroughTheTree()
    {
        var browser = Browser.SignedIn(_site);
        browser.Get("/System/Pages/Navigation/Default.aspx");
        browser.Click("imb_AddRoot");
        Required(browser, "ucc_AddOrEdit_Text");
        // Only Products is required; the link and tooltip are read back later when the node is
        // edited.
        browser.Set("ucc_AddOrEdit_Text", "Products").Set("ucc_AddOrEdit_Link", "~/Web/Default.aspx").Set("ucc_AddOrEdit_ToolTip", "All products");
        Ok(browser, "lib_AddOrEdit_Ok");

        SelectNode(browser, "Products");
        browser.Click("imb_Add");
        browser.Set("ucc_AddOrEdit_Text", "Phones");
        Ok(browser, "lib_AddOrEdit_Ok");
        Assert.Contains(">Phones<", browser.Html);
        // After saving, the page no longer offers imb_Edit, so Products is selected again before
        // editing.
        Assert.DoesNotContain("imb_Edit", browser.Html);
        Assert.Equal("<SiteMapNode Title=\"Products\"><SiteMapNode Title=\"Phones\" /></SiteMapNode>", SiteMapXml());

        SelectNode(browser, "Products");
        browser.Click("imb_Edit");
        Assert.Equal("Products", Value(browser, "ucc_AddOrEdit_Text"));
        Assert.Equal("~/Web/Default.aspx", Value(browser, "ucc_AddOrEdit_Link"));
        Assert.Equal("All products", Value(browser, "ucc_AddOrEdit_ToolTip"));
        browser.Set("ucc_AddOrEdit_Text", "Goods").Set("ddl_AddOrEdit_Target_Value", "_blank");
        Ok(browser, "lib_AddOrEdit_Ok");
        Assert.Contains(">Goods<", browser.Html);
        // The raw file is read here because SiteMapXml would strip the Url, Description and Target
        // values being checked.
        Assert.Contains("Title=\"Goods\" Url=\"~/Web/Default.aspx\" Description=\"All products\" Target=\"_blank\"", File.ReadAllText(_site.Physical("~/System/Config/SiteMap.xml")));

        SelectNode(browser, "Goods");
        browser.Click("imb_Delete");
        browser.Click("lib_Delete_Ok");
        // Deleting Goods also removed its child Phones, leaving the root element empty.
        Assert.DoesNotContain(">Phones<", browser.Html);
        Assert.Equal("", SiteMapXml());
    }

    [Fact]
    public void QuickLinkGroupsAndTheirLinksAreManaged()
    {
        var browser = Browser.SignedIn(_site);
        browser.Get("/System/Pages/Navigation/QuickLink.aspx");
        browser.Click("imb_QuickLinks_Add");
        Required(browser, "ucc_QuickLinks_AddOrEdit_Name");
        browser.Set("ucc_QuickLinks_AddOrEdit_Name", "Partners").Check("ucc_QuickLinks_AddOrEdit_Active", true);
        Ok(browser, "lib_QuickLinks_AddOrEdit_Ok");
        Assert.Contains("<td>Partners</td>", browser.Html);

        // In the grid's control names ctl02 is the first data row and ctl03 the second, after the
        // header row.
        browser.Click("gv_QuickLinks$ctl02$imb_QuickLinks_Edit");
        Assert.Equal("Partners", Value(browser, "ucc_QuickLinks_AddOrEdit_Name"));
        browser.Set("ucc_QuickLinks_AddOrEdit_Name", "Friends");
        Ok(browser, "lib_QuickLinks_AddOrEdit_Ok");
        Assert.Contains("<td>Friends</td>", browser.Html);
        // The add-link button is not on the page until a group's details are opened.
        Assert.DoesNotContain("imb_QuickLink_Add", browser.Html);

        browser.Click("gv_QuickLinks$ctl02$imb_QuickLinks_Details");
        Assert.Contains("<strong>Friends</strong>", browser.Html);
        foreach (string title in new[] { "Mono", "Nginx" })
        {
            browser.Click("imb_QuickLink_Add");
            browser.Set("ucc_QuickLink_AddOrEdit_Title", title).Set("ucc_QuickLink_AddOrEdit_Url", "http://" + title + ".test/");
            Ok(browser, "lib_QuickLink_AddOrEdit_Ok");
        }
        browser.Click("gv_QuickLink$ctl03$imb_QuickLink_Edit");
        Assert.Equal("Nginx", Value(browser, "ucc_QuickLink_AddOrEdit_Title"));
        browser.Set("ucc_QuickLink_AddOrEdit_Description", "Web server").Set("ddl_QuickLink_AddOrEdit_Target_Value", "_blank");
        Ok(browser, "lib_QuickLink_AddOrEdit_Ok");
        Assert.Contains("<td>Web server</td>", browser.Html);
        // Ordering is stored from 0 in the order the links were added, so Title || Ordering gives
        // "Mono0 Nginx1".
        Assert.Equal("Mono0 Nginx1", Query("SELECT group_concat(Title || Ordering, ' ') FROM QuickLink"));
        Assert.Equal("_blank Web server", Query("SELECT Target || ' ' || Description FROM QuickLink WHERE Title = 'Nginx'"));

        browser.Click("gv_QuickLink$ctl02$imb_QuickLink_Delete");
        browser.Click("lib_QuickLink_Delete_Ok");
        Assert.DoesNotContain("<td>Mono</td>", browser.Html);
        Assert.Equal("Nginx", Query("SELECT group_concat(Title) FROM QuickLink"));

        browser.Click("gv_QuickLinks$ctl02$imb_QuickLinks_Delete");
        // Closing the confirmation deletes nothing; the group is deleted only on the second
        // attempt, through its Ok button.
        browser.Click("imb_QuickLinks_Delete_Close");
        Assert.DoesNotContain("imb_QuickLink_Add", browser.Html);
        browser.Click("gv_QuickLinks$ctl02$imb_QuickLinks_Delete");
        browser.Click("lib_QuickLinks_Delete_Ok");
        Assert.DoesNotContain("<td>Friends</td>", browser.Html);
        // Deleting the group also removed its remaining link, so both tables count 0.
        Assert.Equal("0 0", Query("SELECT (SELECT count(*) FROM QuickLinks) || ' ' || (SELECT count(*) FROM QuickLink)"));
    }

    string Query(string sql)
    {
        // Opens the site's database file directly, separate from the pages, and returns the first
        // column of the first row as text.
        using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(_site.Dir, "App_Data/TelroMex.db")))
        using (var command = new SQLiteCommand(sql, connection))
        {
            connection.Open();
            return command.ExecuteScalar().ToString();
        }
    }
}
