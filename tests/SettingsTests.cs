/*
 * Exercises the settings pages by loading each form, posting changes and reloading to see them
 * kept, with helpers that read form values and detect armed required-field validators. The
 * site-details test also writes a probe page holding the meta-tag control and reads it anonymously
 * to see what the saved settings render. The welcome-page test puts the default page back at the
 * end, which the root redirect check in StartTests expects.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The settings screens (site details with the meta tags they give, welcome page, mail settings,
/// extensions) through postbacks on the running site.
/// </summary>
[Collection("Site")]
public class SettingsTests
{
    readonly Site _site;
    public SettingsTests(Site site) { _site = site; }

    /// <summary>
    /// Returns null when the page has no such form field, so a missing field fails differently from
    /// an empty one. b.Name gives the field's full posted name for the short id.
    /// </summary>
    static string Field(Browser b, string id) { return b.Form.ContainsKey(b.Name(id)) ? b.Form[b.Name(id)] : null; }

    /// <summary>The page arms the browser's required-field check of the field, which refuses the post while it is empty.</summary>
    static bool Required(Browser b, string id)
    {
        // A validator counts only when its evaluation function is written out and it is not marked
        // as disabled; on this page Title has an armed validator and Author does not.
        return b.Html.Contains(id + "_rfv.evaluationfunction") && !b.Html.Contains(id + "_rfv.enabled = \"False\"");
    }

    [Fact]
    public void SiteDetailsAreSavedAndGiveTheMetaTags()
    {
        // The probe page has only a page title and the meta-tag control, so its head shows exactly
        // what the saved settings produce.
        File.WriteAllText(_site.Physical("~/Web/MetaProbe.aspx"),
            "<%@ Page Language=\"C#\" Title=\"Home\" %>\n<%@ Register Src=\"~/System/Controls/Common/MetaTag.ascx\" TagName=\"MetaTag\" TagPrefix=\"ucc\" %>\n" +
            "<html><head runat=\"server\"><title></title><ucc:MetaTag ID=\"MetaTag\" runat=\"server\" /></head><body></body></html>");
        Browser b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Settings/SiteDetails.aspx");
        // These are the values a new site starts with, so this test expects that nothing has saved
        // the site details before it runs.
        Assert.Equal("TelroMex", Field(b, "ucc_Site_Title"));
        Assert.Equal("index, follow", Field(b, "ddl_Site_RobotToDo_Value"));

        Assert.True(Required(b, "ucc_Site_Title"));
        Assert.False(Required(b, "ucc_Site_Author"));

        // The description and author contain apostrophes so that the test can check they come out
        // HTML-encoded in the meta tags.
        b.Set("ucc_Site_Title", "Shop").Check("ucc_Site_GenerateMeta", true).Set("ucc_Site_Descritpion", "Acme's widgets")
            .Set("ucc_Site_Keywords", "goods").Set("ucc_Site_ReVisit", "14").Set("ddl_Site_RobotToDo_Value", "noindex, follow")
            .Set("ucc_Site_Author", "O'Brien").Set("ucc_Site_Copyrights", "(c) Ann");
        b.Click("lib_SaveSiteDetails");
        Assert.Contains(Resources.dcCommon.dc_SettingSuccessfullySaved, b.Html);
        b.Get("/System/Pages/Settings/SiteDetails.aspx");
        Assert.Equal("Shop", Field(b, "ucc_Site_Title"));
        Assert.Equal("14", Field(b, "ucc_Site_ReVisit"));
        Assert.Equal("noindex, follow", Field(b, "ddl_Site_RobotToDo_Value"));
        Assert.Equal("(c) Ann", Field(b, "ucc_Site_Copyrights"));

        // A fresh Browser reads the probe as an anonymous visitor would.
        string page = new Browser(_site).Get("/Web/MetaProbe.aspx");
        // The title joins the site title and the page's own Title with a dash, so Shop and Home
        // give Shop - Home.
        Assert.Matches("<title>\\s*Shop - Home\\s*</title>", page);
        // Each string is the middle of a single-quoted meta tag. Apostrophes appear as &#39;, and
        // the revisit value of 14 is written as 14 Days.
        foreach (string meta in new[] { "description' content='Acme&#39;s widgets", "keywords' content='goods", "revisit-after' content='14 Days",
            "Robots' content='noindex, follow", "author' content='O&#39;Brien", "copyright' content='(c) Ann" })
            Assert.Contains("<meta name='" + meta + "'>", page);

        // With meta generation switched off, the site title still prefixes the page title, but no
        // meta tag is written at all.
        b.Check("ucc_Site_GenerateMeta", false);
        b.Click("lib_SaveSiteDetails");
        page = new Browser(_site).Get("/Web/MetaProbe.aspx");
        Assert.Matches("<title>\\s*Shop - Home\\s*</title>", page);
        Assert.DoesNotContain("<meta", page);
    }

    [Fact]
    public void WelcomePageIsPickedAndSaved()
    {
        // The copy gives the file picker a second page to choose; overwrite is on so that reruns
        // do not fail on an existing file.
        File.Copy(_site.Physical("~/Web/Default.aspx"), _site.Physical("~/Web/Welcome.aspx"), true);
        Browser b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Settings/WelcomePage.aspx");
        Assert.Equal("~/Web/Default.aspx", Field(b, "ucc_WelcomePage_Path"));

        // The file manager's tree belongs to the path box, so the tree's postback target is the
        // box's name with the text-box suffix swapped for the tree's.
        string tree = b.Name("ucc_WelcomePage_Path").Replace("$tb_Value", "$FileManager$FileManager_TreeView");
        b.Click("libSelectPath");
        // The argument sel|0 selects the tree's first node. The node for Welcome.aspx is then
        // found in the new HTML by its own sel|0_N argument inside the link's script.
        b.PostBack(tree, "sel|0");
        b.PostBack(tree, Regex.Match(b.Html, "&#39;(sel\\|0_\\d+)&#39;\\)\">Welcome.aspx<").Groups[1].Value);
        // OK puts the chosen file's virtual path into the path box but does not save it yet.
        b.Click("lib_OK");
        Assert.Equal("~/Web/Welcome.aspx", Field(b, "ucc_WelcomePage_Path"));
        b.Click("lib_WelcomePage_Save");
        Assert.Contains(Resources.dcCommon.dc_SettingSuccessfullySaved, b.Html);
        b.Get("/System/Pages/Settings/WelcomePage.aspx");
        Assert.Equal("~/Web/Welcome.aspx", Field(b, "ucc_WelcomePage_Path"));

        // The default welcome page is restored so that tests expecting the root to lead to
        // Default.aspx still hold.
        b.Set("ucc_WelcomePage_Path", "~/Web/Default.aspx");
        b.Click("lib_WelcomePage_Save");
    }

    [Fact]
    public void MailSettingsAreSaved()
    {
        Browser b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Settings/Email.aspx");
        // A new site has an empty SMTP host, so this test expects the mail settings never to have
        // been saved before.
        Assert.Equal("", Field(b, "ucc_SMTP_Host"));

        b.Set("ucc_SMTP_Host", "smtp.shop.test").Set("ucc_SMTP_From", "site@shop.test").Set("ucc_SMTP_Username", "mailer").Set("ucc_SMTP_Password", "secret");
        b.Click("lib_Save");
        Assert.Contains(Resources.dcCommon.dc_SettingSuccessfullySaved, b.Html);
        b.Get("/System/Pages/Settings/Email.aspx");
        Assert.Equal("smtp.shop.test", Field(b, "ucc_SMTP_Host"));
        Assert.Equal("site@shop.test", Field(b, "ucc_SMTP_From"));
        // The password is sent back into the form on reload, so it is read like the other fields.
        Assert.Equal("secret", Field(b, "ucc_SMTP_Password"));
    }

    [Fact]
    public void ExtensionsAreAddedEditedAndDeleted()
    {
        Browser b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Settings/Extensions.aspx");
        b.Click("imb_Add");
        // Ticking Can create and posting it back makes the page render the creation-type list;
        // choosing a type is then posted back as well, so that the template URL box appears.
        b.Set("ucc_AddOrEdit_Ext", "tpl").Set("ucc_AddOrEdit_Name", "Template page").Check("cb_AddOrEdit_New_CanCreate_Value", true);
        b.PostBack(b.Name("cb_AddOrEdit_New_CanCreate_Value"), "");
        b.Set("rbl_AddOrEdit_New_Type_Value", "AsCopyOfTemplate");
        b.PostBack(b.Name("rbl_AddOrEdit_New_Type_Value"), "");
        // Choosing the copy-of-template type arms the required check on the template URL.
        Assert.True(Required(b, "ucc_AddOrEdit_New_TemplateUrl"));
        b.Set("ucc_AddOrEdit_New_TemplateUrl", "~/Web/Default.aspx");
        b.Click("lib_AddOrEdit_Ok");
        // The lazy .*? skips the row's middle cells up to its type cell.
        Assert.Matches(">tpl</td><td>Template page</td>.*?>AsCopyOfTemplate</td>", b.Html);

        b.Click(EditOf(b, "tpl"));
        Assert.Equal("~/Web/Default.aspx", Field(b, "ucc_AddOrEdit_New_TemplateUrl"));
        b.Set("ucc_AddOrEdit_Name", "Shop template");
        b.Click("lib_AddOrEdit_Ok");
        Assert.Matches(">tpl</td><td>Shop template</td>.*?>AsCopyOfTemplate</td>", b.Html);

        // Editing an extension without a type after one with a template hides the template box again,
        // and Add after an edit adds rather than overwriting the one edited.
        b.Click(EditOf(b, "jpg"));
        Assert.DoesNotContain("ucc_AddOrEdit_New_TemplateUrl$tb_Value", b.Html);
        b.Click("imb_Add");
        b.Set("ucc_AddOrEdit_Ext", "webp").Set("ucc_AddOrEdit_Name", "WebP image");
        b.Click("lib_AddOrEdit_Ok");
        Assert.Contains(">jpg</td><td>JPEG image</td>", b.Html);
        // An extension saved without a type is listed as Undefined.
        Assert.Matches(">webp</td><td>WebP image</td>.*?>Undefined</td>", b.Html);

        // The delete button's name differs from the edit button's only in its suffix, so it is
        // derived from EditOf's result.
        b.Click(EditOf(b, "tpl").Replace("imb_Edit", "imb_Delete"));
        // Delete only asks for confirmation; the row goes when its OK is clicked.
        b.Click("lib_Delete_Ok");
        Assert.DoesNotContain(">tpl</td>", b.Html);
        Assert.Contains(">webp</td>", b.Html);
    }

    /// <summary>The Edit button of the grid row whose extension is given.</summary>
    static string EditOf(Browser b, string ext)
    {
        // Singleline lets the lazy match run from the extension's cell to the first Edit button
        // after it, which is that row's own button; if there is no such row, the result is an
        // empty string.
        return Regex.Match(b.Html, ">" + ext + "</td>.*?name=\"([^\"]*imb_Edit)\"", RegexOptions.Singleline).Groups[1].Value;
    }
}
