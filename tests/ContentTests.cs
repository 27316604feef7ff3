/*
 * Drives the site's content administration screens and checks what they leave in the rendered
 * HTML, on disk and in the SQLite database. The file manager, the code editor, the backup page and
 * the blog manager are worked through the form-posting Browser helper; one test uses a real Chrome
 * session to reach the select-path dialog. Actions are posted by control names or ID fragments.
 * Results are read back by regex over b.Html through the helpers Text, Names and Row. All tests
 * share the Site fixture of the "Site" collection, the files under ~/Web and the database file,
 * and leave what they create in place, except for the Extension row that FileManagerScreen removes
 * in its finally.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The content screens: file manager, code editor, backup and restore, blog manager.</summary>
[Collection("Site")]
public class ContentTests
{
    /// <summary>
    /// The shared site fixture; Physical maps an app-relative path such as "~/Web/fm" to the file
    /// on disk.
    /// </summary>
    readonly Site _site;
    public ContentTests(Site site) { _site = site; }

    /// <summary>
    /// Full postback name of the copy/move dialog's tree view, which Pick posts as the event
    /// target.
    /// </summary>
    const string Tree = "ctl00$alleZa_Main$ucc_FileManager_TreeView$FileManager_TreeView";

    [Fact]
    public void FileManagerScreen()
    {
        // Registers a "tpl" extension of type AsCopyOfTemplate pointing at the aspx template; the
        // copy.tpl check further down shows that such a new file starts as a copy of that
        // template. The finally block deletes the row whether or not the test passes.
        Sql("INSERT INTO Extension (Ext, Name, BigIconUrl, SmallIconUrl, AllowUpload, AllowDownload, AllowCreate, TemplateUrl, Hidden, ExtensionType) VALUES (@p0, @p1, '', '', 0, 1, 1, @p2, 0, @p3)",
            "tpl", "Template copy", "~/System/FormTemplates/aspx.txt", "AsCopyOfTemplate");
        try
        {
            var b = Browser.SignedIn(_site);
            b.Get("/System/Pages/Content/FileManager.aspx");
            Assert.Equal("~/Web", Text(b, "lab_SelectedPath"));
            Assert.Contains("Default.aspx", Names(b));
            // With nothing ticked, each of copy, move and delete shows the same message; clicking
            // the message box's button closes it before the next action is tried.
            foreach (string action in new[] { "imb_Copy", "imb_Move", "imb_Delete" })
            {
                b.Click(action);
                Assert.Equal(Resources.dcCommon.dc_PleaseSelectFilesOrFoldersToContinueWithAction, Text(b, "ucc_MessageBox_lb"));
                b.Click("ucc_MessageBox$lib");
            }

            NewFolder(b, "fm");
            b.Click(Row(b, "GridView1", "fm") + "lib_Name");
            Assert.Equal("~/Web/fm", Text(b, "lab_SelectedPath"));
            NewFolder(b, "sub");
            // These two files are written straight to disk. README has no extension, and the
            // listing checked below leaves it out; own.master serves as the master for child.aspx
            // and nested.master.
            File.WriteAllText(_site.Physical("~/Web/fm/README"), "no extension, no row");
            File.WriteAllText(_site.Physical("~/Web/fm/own.master"), "<%@ Master Language=\"C#\" %><html><head runat=\"server\"></head><body><form runat=\"server\">own master<asp:ContentPlaceHolder ID=\"body\" runat=\"server\" /></form></body></html>");
            Assert.Equal("File successfully created", NewFile(b, "txt", "notes"));
            Assert.Equal("File successfully created", NewFile(b, "tpl", "copy"));
            Assert.Equal("Page successfully created", NewFile(b, "aspx", "plain", "Plain page"));
            Assert.Equal("Page successfully created", NewFile(b, "aspx", "child", "Child page", "~/Web/fm/own.master"));
            // zone: true ticks UseWpZone; the checks on zone.master below expect the CatalogZone
            // control to be registered and a WebPartZone with ID wpz.
            Assert.Equal("MasterPage successfully created", NewFile(b, "master", "zone", zone: true));
            Assert.Equal("MasterPage successfully created", NewFile(b, "master", "nested", master: "~/Web/fm/own.master"));
            Assert.Equal("Page successfully created", NewFile(b, "aspx", "zoned", "Zoned page", "~/Web/fm/zone.master"));
            // sub is listed with the files; README is the only entry on disk that is missing.
            Assert.Equal(new[] { "child.aspx", "copy.tpl", "nested.master", "notes.txt", "own.master", "plain.aspx", "sub", "zone.master", "zoned.aspx" }, Names(b).OrderBy(n => n));
            // A new txt file is created empty, while the tpl file created just before takes the
            // template's content.
            Assert.Equal("", File.ReadAllText(_site.Physical("~/Web/fm/notes.txt")));
            Assert.Equal(File.ReadAllText(_site.Physical("~/System/FormTemplates/aspx.txt")), File.ReadAllText(_site.Physical("~/Web/fm/copy.tpl")));
            Assert.Contains("Plain page", new Browser(_site).Get("/Web/fm/plain.aspx"));
            Assert.Matches("(?s)Child page.*own master", new Browser(_site).Get("/Web/fm/child.aspx"));
            Assert.Contains("Zoned page", new Browser(_site).Get("/Web/fm/zoned.aspx"));
            string zone = File.ReadAllText(_site.Physical("~/Web/fm/zone.master")), nested = File.ReadAllText(_site.Physical("~/Web/fm/nested.master"));
            Assert.Contains("<%@ Register Src=\"~/System/Controls/Common/CatalogZone.ascx\"", zone);
            Assert.Contains("<asp:WebPartZone ID=\"wpz\"", zone);
            Assert.Contains("MasterPageFile=\"~/Web/fm/own.master\"", nested);
            Assert.Contains("ContentPlaceHolderID=\"body\"", nested);
            // Both generated masters are joined so a single assertion checks that neither contains
            // "[_".
            Assert.DoesNotContain("[_", zone + nested);

            // Two files are copied into fm/sub; the view then shows the destination, and the
            // source file stays where it was.
            Tick(b, "notes.txt", "plain.aspx");
            b.Click("imb_Copy");
            Pick(b, "fm", "sub");
            b.Click("lib_CopyOrMove_DoAction");
            Assert.Equal(Resources.dcCommon.dc_RequestedActionDone + " : 100.00 %", Text(b, "lab_CopyOrMove_MessageText"));
            Assert.Equal("~/Web/fm/sub", Text(b, "lab_SelectedPath"));
            Assert.Equal(new[] { "notes.txt", "plain.aspx" }, Names(b).OrderBy(n => n));
            b.Click("lib_CopyOrMove_ShowDetails");
            Assert.Contains("File successfully copied", b.Html);
            Assert.True(File.Exists(_site.Physical("~/Web/fm/notes.txt")));

            // This runs in fm/sub, which the copy left as the current folder, so only the copy of
            // notes.txt is deleted.
            Tick(b, "notes.txt");
            b.Click("imb_Delete");
            b.Click("lib_Delete_Ok");
            Assert.Equal(new[] { "plain.aspx" }, Names(b));

            Upload(b, "up.css", "body {}");
            // up.aspx does not appear in the listing checked below, while up.css is listed and
            // stored with its content.
            Upload(b, "up.aspx", "<%@ Page %>");
            b.Click("imb_Upload_Close");
            Assert.Equal(new[] { "plain.aspx", "up.css" }, Names(b).OrderBy(n => n));
            Assert.Equal("body {}", File.ReadAllText(_site.Physical("~/Web/fm/sub/up.css")));

            // Going up from ~/Web/fm/sub returns to ~/Web/fm.
            b.Click("imb_GoUp");
            Assert.Equal("~/Web/fm", Text(b, "lab_SelectedPath"));
        }
        finally { Sql("DELETE FROM Extension WHERE Ext = @p0", "tpl"); }
    }

    [Fact]
    public void NewPageOnAMasterPickedThroughSelectPath()
    {
        using (Chrome chrome = Chrome.SignedIn(_site))
        {
            chrome.Get("/System/Pages/Content/FileManager.aspx");
            chrome.Click("input[id$='imb_NewFile']");
            // Until waits for the new-file type list, then picks the first select link whose text
            // contains ".aspx".
            chrome.Until(() => chrome.Driver.FindElements(OpenQA.Selenium.By.CssSelector("a[id*='lib_Select']")).FirstOrDefault(a => a.Text.Contains(".aspx"))).Click();
            chrome.Click("a[id$='lib_NewFile_Next']");
            chrome.Type("input[id$='ucc_NewFile_Name_tb_Value']", "picked").Type("input[id$='ucc_NewFile_PageTitle_tb_Value']", "Picked page");
            chrome.Click("input[id$='cb_NewFile_UseMasterPage_Value']").Click("a[id$='libSelectPath']");
            // Opens the tree's first node, so that Site.master is shown and can be clicked.
            chrome.Click("a[id$='FileManager_TreeView_0_txt']");
            chrome.Until(() => chrome.Driver.FindElements(OpenQA.Selenium.By.CssSelector("[id$='FileManager_TreeView'] a")).FirstOrDefault(a => a.Text == "Site.master")).Click();
            chrome.Click("a[id$='lib_OK']");
            Assert.Equal("~/Web/Site.master", chrome.Find("input[id$='ucc_NewFile_MasterPagePath_tb_Value']").GetAttribute("value"));
            chrome.Click("a[id$='lib_NewFile_Create']");
            // Waits until the page file exists on disk before the browser is disposed and the file
            // is read.
            chrome.Until(() => File.Exists(_site.Physical("~/Web/picked.aspx")));
        }
        Assert.Contains("MasterPageFile=\"~/Web/Site.master\"", File.ReadAllText(_site.Physical("~/Web/picked.aspx")));
        // The page's title holds the given text, and a control with client ID ctl00_wpz is
        // rendered after it.
        Assert.Matches("(?s)<title>[^<]*Picked page\\s*</title>.*id=\"ctl00_wpz\"", new Browser(_site).Get("/Web/picked.aspx"));
    }

    [Fact]
    public void CopyAndMoveKeepOrOverwriteWhatIsThere()
    {
        // Both folders get the same names, f/ and n.txt, but with different content ("a" or "b"),
        // so every copy from a to b collides.
        foreach (string dir in new[] { "a", "b" })
        {
            Directory.CreateDirectory(_site.Physical("~/Web/cm/" + dir + "/f"));
            File.WriteAllText(_site.Physical("~/Web/cm/" + dir + "/f/" + dir + ".txt"), dir);
            File.WriteAllText(_site.Physical("~/Web/cm/" + dir + "/n.txt"), dir);
        }
        var b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Content/FileManager.aspx");
        b.Click(Row(b, "GridView1", "cm") + "lib_Name");
        b.Click(Row(b, "GridView1", "a") + "lib_Name");
        Tick(b, "f", "n.txt");
        b.Click("imb_Copy");
        // Copy with no destination picked, then with the source folder itself, gives the two
        // refusal messages.
        b.Click("lib_CopyOrMove_DoAction");
        Assert.Equal(Resources.dcCommon.dc_PleaseSelectDestinationFolder, Text(b, "lab_CopyOrMove_MessageText"));
        Pick(b, "cm", "a");
        b.Click("lib_CopyOrMove_DoAction");
        Assert.Equal(Resources.dcCommon.dc_SourceFolderAndDestinationFolderAreTheSame, Text(b, "lab_CopyOrMove_MessageText"));
        Pick(b, "cm", "b");
        b.Click("lib_CopyOrMove_DoAction");
        Assert.Equal(Resources.dcCommon.dc_RequestedActionDone + " : 0.00 %", Text(b, "lab_CopyOrMove_MessageText"));
        b.Click("lib_CopyOrMove_ShowDetails");
        Assert.Contains("Directory already exists", b.Html);
        Assert.Contains("File already exists", b.Html);
        Assert.Equal("b", File.ReadAllText(_site.Physical("~/Web/cm/b/n.txt")));

        b.Click("imb_GoUp");
        b.Click(Row(b, "GridView1", "a") + "lib_Name");
        Tick(b, "f", "n.txt");
        b.Click("imb_Move");
        Pick(b, "cm", "b");
        // Move with overwrite: both items go through (100.00 %), a is left empty, n.txt now reads
        // "a", and b/f holds only a.txt, so b's own b.txt is gone and the folder was replaced, not
        // merged.
        b.Check("ucc_CopyOrMove_Overwrite", true).Click("lib_CopyOrMove_DoAction");
        Assert.Equal(Resources.dcCommon.dc_RequestedActionDone + " : 100.00 %", Text(b, "lab_CopyOrMove_MessageText"));
        Assert.Empty(Directory.GetFileSystemEntries(_site.Physical("~/Web/cm/a")));
        Assert.Equal("a", File.ReadAllText(_site.Physical("~/Web/cm/b/n.txt")));
        Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(_site.Physical("~/Web/cm/b/f")).Select(Path.GetFileName));
    }

    [Fact]
    public void CodeEditorSavesTheFileOfViewAsCode()
    {
        Directory.CreateDirectory(_site.Physical("~/Web/code"));
        File.WriteAllText(_site.Physical("~/Web/code/edit.aspx"), "<%@ Page Language=\"C#\" %>\n<html><body>before</body></html>");
        var b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Content/FileManager.aspx");
        b.Click(Row(b, "GridView1", "code") + "lib_Name");
        // The file's "view as code" link opens the editor through window.open in script, with its
        // quotes HTML-encoded as &#39;; the regex takes the editor URL out of that call and loads
        // it.
        b.Get(Regex.Match(b.Html, "window.open \\(&#39;([^&]*CodeEditor.aspx\\?FilePath=~/Web/code/edit.aspx)&#39;").Groups[1].Value);
        // The editor's current text is read from the form values the browser would post.
        string source = b.Form[b.Name("tb_Value")];
        Assert.Contains("<html><body>before", source);
        b.Set("tb_Value", source.Replace("before", "<b>after</b>")).Click("lib_Save");
        Assert.Contains(Resources.dcCommon.dc_DataSuccessfullySaved, b.Html);
        // A fresh, anonymous browser gets the page as now served, which shows the saved edit.
        Assert.Contains("<body><b>after</b></body>", new Browser(_site).Get("/Web/code/edit.aspx"));
    }

    [Fact]
    public void BackupAndRestoreOpens()
    {
        var b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Content/BackupAndRestore.aspx");
        Assert.Contains("lab_Title\">Backup and restore</span>", b.Html);
    }

    [Fact]
    public void BlogManagerScreen()
    {
        var b = Browser.SignedIn(_site);
        b.Get("/System/Pages/Content/BlogManager.aspx");
        b.Click("imb_Blog_Add");
        b.Set("ucc_Blog_AddOrEdit_Name", "News").Set("ucc_Blog_AddOrEdit_Description", "All news");
        b.Click("lib_Blog_AddOrEdit_Ok");
        // The new blog's ID, found by name, description and creator; it scopes the later queries.
        string blog = Sql("SELECT ID FROM Blog WHERE Name = @p0 AND Description = @p1 AND CreatedBy = @p2", "News", "All news", "admin");

        b.Click(Row(b, "gv_Blog", "News") + "imb_Blog_Edit");
        foreach (string category in new[] { "Sport", "Art" })
        {
            b.Click("lib_Blog_AddOrEdit_Categories_Add");
            // Drops the list box's value from the form before posting, so the add form is posted
            // with no category selected.
            b.Form.Remove(b.Name("lsb_Blog_AddOrEdit_Categories_Value"));
            b.Set("tb_Blog_AddOrEdit_Categories_AddOrEdit_Value", category).Click("lib_Blog_AddOrEdit_Categories_AddOrEdit_Ok");
        }
        // Add then Cancel must leave the categories unchanged, as the group_concat check below
        // shows.
        b.Click("lib_Blog_AddOrEdit_Categories_Add");
        b.Click("lib_Blog_AddOrEdit_Categories_AddOrEdit_Cancel");
        b.Set("lsb_Blog_AddOrEdit_Categories_Value", Sql("SELECT ID FROM BlogCategory WHERE Title = @p0", "Art")).Click("lib_Blog_AddOrEdit_Categories_Delete");
        string sport = Sql("SELECT ID FROM BlogCategory WHERE Title = @p0", "Sport");
        b.Set("lsb_Blog_AddOrEdit_Categories_Value", sport).Click("lib_Blog_AddOrEdit_Categories_Edit");
        b.Set("tb_Blog_AddOrEdit_Categories_AddOrEdit_Value", "Sports").Click("lib_Blog_AddOrEdit_Categories_AddOrEdit_Ok");
        Assert.Matches("<option[^>]*>Sports</option>\\s*</select>", b.Html);
        // Only one category is left for the blog: Art was deleted and Sport renamed to Sports.
        Assert.Equal("Sports", Sql("SELECT group_concat(Title) FROM BlogCategory WHERE ID_Blog = @p0", blog));
        b.Set("ucc_Blog_AddOrEdit_Name", "World news");
        b.Click("lib_Blog_AddOrEdit_Ok");
        Assert.Equal("World news", Sql("SELECT Name FROM Blog WHERE ID = @p0 AND ModifiedBy = @p1", blog, "admin"));

        b.Click(Row(b, "gv_Blog", "World news") + "imb_Blog_Posts");
        Assert.Contains(Resources.dcCommon.dc_PostsFor + " <strong>World news</strong>", b.Html);
        b.Click("imb_BlogPost_Add");
        b.Set("ucc_BlogPost_AddOrEdit_Title", "First").Set("ucc_BlogPost_AddOrEdit_Text$edt_Value", "Hello");
        b.Click("lib_BlogPost_AddOrEdit_Ok");
        b.Click(Row(b, "gv_BlogPost", "First") + "imb_BlogPost_Edit");
        b.Set("ucc_BlogPost_AddOrEdit_Title", "First post");
        b.Click("lib_BlogPost_AddOrEdit_Ok");
        // The post is looked up by blog, by the Sport category's ID and by text ending in "Hello"
        // (LIKE "%Hello").
        Assert.Equal("First post", Sql("SELECT Title FROM BlogPost WHERE ID_Blog = @p0 AND ID_BlogCategory = @p1 AND Text LIKE @p2", blog, sport, "%Hello"));
        b.Click(Row(b, "gv_BlogPost", "First post") + "imb_BlogPost_Delete");
        b.Click("lib_BlogPost_Delete_Ok");
        Assert.DoesNotContain("<td>First post</td>", b.Html);
        Assert.Equal("0", Sql("SELECT count(*) FROM BlogPost WHERE ID_Blog = @p0", blog));
        // Closing the blog form clears the current blog, and the posts list with it.
        b.Click(Row(b, "gv_Blog", "World news") + "imb_Blog_Edit");
        b.Click("imb_Blog_AddOrEdit_Close");
        Assert.DoesNotContain("imb_BlogPost_Add", b.Html);

        b.Click(Row(b, "gv_Blog", "World news") + "imb_Blog_Delete");
        b.Click("lib_Blog_Delete_Ok");
        Assert.DoesNotContain("<td>World news</td>", b.Html);
        Assert.Equal("0", Sql("SELECT count(*) FROM Blog WHERE ID = @p0", blog));
    }

    string Sql(string sql, params object[] values)
    {
        using (var connection = new SQLiteConnection("Data Source=" + _site.Physical("~/App_Data/TelroMex.db")))
        using (var command = new SQLiteCommand(sql, connection))
        {
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            connection.Open();
            return Convert.ToString(command.ExecuteScalar());
        }
    }

    /// <summary>
    /// Takes the text after the first attribute value that ends with the id, up to the next tag:
    /// for id="x_lab_SelectedPath"&gt;~/Web&lt; it returns "~/Web", entity-decoded. It returns ""
    /// when nothing matches.
    /// </summary>
    static string Text(Browser b, string id) { return System.Net.WebUtility.HtmlDecode(Regex.Match(b.Html, id + "\"[^>]*>([^<]*)<").Groups[1].Value); }

    static string[] Names(Browser b)
    {
        // The file and folder names of the grid, in page order, from the links whose IDs end in
        // lib_Name_ and a number.
        return Regex.Matches(b.Html, "lib_Name_\\d+\"[^>]*>([^<]*)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }

    /// <summary>The ID prefix (grid$ctlNN$) of the grid row that shows the text.</summary>
    static string Row(Browser b, string grid, string text)
    {
        // Each <tr>...</tr> span up to its first closing tag is one row; the first row that holds
        // a control named after the grid (e.g. "GridView1$ctl03$") and the exact text between tags
        // gives the prefix, to which callers append a control name such as "lib_Name".
        foreach (Match row in Regex.Matches(b.Html, "<tr>(.*?)</tr>", RegexOptions.Singleline))
        {
            Match name = Regex.Match(row.Value, Regex.Escape(grid) + "\\$ctl\\d+\\$");
            if (name.Success && row.Value.Contains(">" + text + "<")) return name.Value;
        }
        // The exception carries the whole page, so a failed lookup shows what was rendered.
        throw new Exception(text + " is not in " + grid + "\n" + b.Html);
    }

    static void Tick(Browser b, params string[] names)
    {
        // Ticks the selection check box of each named row of the file grid.
        foreach (string name in names) b.Check(Row(b, "GridView1", name) + "cb_SelectedRow", true);
    }

    /// <summary>Selects a folder in the copy/move tree, opening it from ~/Web down.</summary>
    static void Pick(Browser b, params string[] path)
    {
        // Selects the tree's first node, then, for each folder name in order, reads from the
        // refreshed page the node value of the link with that text (a "sel|" value of digits and
        // underscores) and posts it.
        b.PostBack(Tree, "sel|0");
        foreach (string name in path)
            b.PostBack(Tree, Regex.Match(b.Html, "FileManager_TreeView&#39;,&#39;(sel\\|[0-9_]+)&#39;\\)\">" + name + "<").Groups[1].Value);
    }

    static void NewFolder(Browser b, string name)
    {
        b.Click("imb_NewFolder");
        b.Set("ucc_NewFolder_Name", name);
        b.Click("lib_NewFolder_Create");
        // Fails the calling test unless the message box reports the folder as created.
        Assert.Equal("Directory successfully created", Text(b, "ucc_MessageBox_lb"));
    }

    static string NewFile(Browser b, string ext, string name, string title = null, string master = null, bool zone = false)
    {
        b.Click("imb_NewFile");
        // Chooses the file type whose select link is followed by an icon and a label equal to ext;
        // the lookahead keeps the match to the control name alone.
        b.Click(Regex.Match(b.Html, "DataList_NewFile\\$ctl\\d+\\$lib_Select(?=&#39;[^<]*<img[^>]*>[^<]*<span[^>]*>" + ext + "<)").Value);
        b.Click("lib_NewFile_Next");
        if (master != null)
        {
            // Ticks the use-master box and posts back with it as the event target before the
            // master path is set.
            b.Check("cb_NewFile_UseMasterPage_Value", true).PostBack(b.Name("cb_NewFile_UseMasterPage_Value"), "");
            b.Set("ucc_NewFile_MasterPagePath", master);
        }
        if (title != null) b.Set("ucc_NewFile_PageTitle", title);
        if (zone) b.Check("ucc_NewFile_UseWpZone", true);
        b.Set("ucc_NewFile_Name", name).Click("lib_NewFile_Create");
        // The message box text tells the caller which kind of file was created.
        return Text(b, "ucc_MessageBox_lb");
    }

    /// <summary>Posts the page with a file in the upload field under the given file name.</summary>
    static void Upload(Browser b, string fileName, string content)
    {
        var file = new ByteArrayContent(Encoding.UTF8.GetBytes(content));
        string field = b.Name("afu_Upload");
        // Builds the upload as a form-data part with the upload field's posted name and the given
        // file name, both quoted, and posts it with the page's current form values.
        file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + field + "\"", FileName = "\"" + fileName + "\"" };
        b.Post(b.Form, file, field);
    }
}
