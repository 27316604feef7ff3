/*
 * Runs end-to-end tests against a live copy of the site. Site is one xUnit collection fixture: it
 * copies the built site to a temp folder, starts it through start.sh and waits for the login page
 * to answer. Browser is a plain HTTP client that rebuilds each page's form from its HTML and posts
 * it back the way Web Forms expects. Browser needs a Get before Set, Check or Click, because those
 * read the last page's Html and post to its Address. Chrome drives headless Chromium for scripts
 * and partial updates, and its waits retry until the page is quiet.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

/// <summary>
/// A copy of the built site, started with the README's start.sh on a free port, shared by the tests
/// of the "Site" collection.
/// </summary>
public sealed class Site : IDisposable
{
    static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../.."));
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "telromex-site-" + Guid.NewGuid().ToString("N"));
    public readonly string Url;
    readonly Process _process;

    public Site()
    {
        // Dir does not exist yet, so cp creates it as the copy of the site folder; each fixture
        // gets its own folder from a new Guid.
        Process.Start("cp", "-r \"" + Path.Combine(Root, "site") + "\" \"" + Dir + "\"").WaitForExit();
        // Only files at the top of App_Data are listed, and the match is case-sensitive, so only
        // names ending exactly in ".sql" are kept.
        foreach (string db in Directory.GetFiles(Path.Combine(Dir, "App_Data"), "*.*"))
            if (!db.EndsWith(".sql")) File.Delete(db);
        // Next returns 20000 to 29999, so the port is even and lies between 40000 and 59998; for
        // example, 25000 gives port 50000.
        int port = new Random().Next(20000, 30000) * 2;
        Url = "http://127.0.0.1:" + port;
        var start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { UseShellExecute = false };
        start.EnvironmentVariables["PORT"] = port.ToString();
        start.EnvironmentVariables["SITE_DIR"] = Dir;
        start.EnvironmentVariables["RUN_DIR"] = Dir + "-run";
        _process = Process.Start(start);
        var client = new Browser(this);
        // The loop tries 240 times with a 500 ms pause, so it waits about two minutes plus request
        // time. Any exception counts as "not up yet", including the one Read throws on a 5xx
        // answer, and the first success leaves the constructor.
        for (int i = 0; i < 240; i++)
        {
            try { client.Get("/Login.aspx"); return; }
            catch (Exception) { Thread.Sleep(500); }
        }
        throw new Exception("The site did not start at " + Url);
    }

    /// <summary>
    /// Leading '~' and '/' characters are trimmed, so "~/App_Data/a.sql" maps to
    /// Dir/App_Data/a.sql.
    /// </summary>
    public string Physical(string virtualPath) { return Path.Combine(Dir, virtualPath.TrimStart('~', '/')); }

    public void Dispose()
    {
        // Signals the start.sh process, waits up to ten seconds for it to exit, then removes the
        // copy and its run folder.
        Process.Start("kill", _process.Id.ToString()).WaitForExit();
        _process.WaitForExit(10000);
        Directory.Delete(Dir, true);
        Directory.Delete(Dir + "-run", true);
    }
}

[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>
/// A browser session on the site: keeps cookies and the last page's form, and posts it back the way
/// a Web Forms page does (hidden fields, buttons, __EVENTTARGET for link buttons).
/// </summary>
public class Browser
{
    readonly Site _site;
    readonly HttpClient _client;
    public string Html = "";
    public Uri Address;
    public Dictionary<string, string> Form = new Dictionary<string, string>();

    public Browser(Site site)
    {
        _site = site;
        // The cookie container carries the session and login cookies from one request to the next.
        _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };
        _client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
    }

    public static Browser SignedIn(Site site, string user = "admin", string password = "Admin123!")
    {
        var browser = new Browser(site);
        browser.Get("/Login.aspx");
        browser.Set("ucc_Username", user).Set("ucc_Password", password).Click("btn_Login");
        return browser;
    }

    public string Get(string path)
    {
        // Read replaces Address, Html and Form with the answer, so the fields typed on the
        // previous page are dropped.
        return Read(_client.GetAsync(_site.Url + path).Result);
    }

    /// <summary>Sets the field whose name ends with the given control ID (a user control's inner box is found too).</summary>
    public Browser Set(string id, string value)
    {
        Form[Name(id)] = value;
        return this;
    }

    /// <summary>Ticks or clears a check box; one of a check box list posts its value, as a browser does.</summary>
    public Browser Check(string id, bool on)
    {
        string name = Name(id);
        // An unchecked box posts nothing, so clearing removes the field; a checked box posts its
        // value attribute, or "on" if it has none.
        Match value = Regex.Match(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value, "value=\"([^\"]*)\"");
        if (on) Form[name] = value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : "on"; else Form.Remove(name);
        return this;
    }

    /// <summary>Clicks a button, image button or link button by the end of its ID.</summary>
    public string Click(string id, string argumentFor = null)
    {
        // Works on a copy, so the clicked button's field never stays in Form.
        var fields = new Dictionary<string, string>(Form);
        Match link = Regex.Match(Html, "(__doPostBack\\(&#39;|WebForm_DoPostback\\(&quot;)([^&]*" + Regex.Escape(id) + ")&");
        // An input button takes priority over a __doPostBack link; image buttons post name.x and
        // name.y click coordinates, and submit buttons post their name with their value.
        Match input = Regex.Match(Html, "<input[^>]*type=\"(submit|image)\"[^>]*name=\"([^\"]*" + Regex.Escape(id) + ")\"");
        if (input.Success)
        {
            if (input.Groups[1].Value == "image") { fields[input.Groups[2].Value + ".x"] = "1"; fields[input.Groups[2].Value + ".y"] = "1"; }
            else fields[input.Groups[2].Value] = Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value;
        }
        else if (link.Success) fields["__EVENTTARGET"] = link.Groups[2].Value;
        else throw new Exception("No control " + id + " on " + Address + "\n" + Html);
        return Post(fields);
    }

    public string PostBack(string eventTarget, string argument)
    {
        var fields = new Dictionary<string, string>(Form);
        // Mirrors __doPostBack for controls that post an argument, such as a tree view's node
        // events.
        fields["__EVENTTARGET"] = eventTarget;
        fields["__EVENTARGUMENT"] = argument;
        return Post(fields);
    }

    public string Post(Dictionary<string, string> fields, HttpContent file = null, string fileField = null)
    {
        HttpContent content;
        // With a file, every field becomes a string part, and the file goes under fileField with
        // the file name "upload".
        if (file == null) content = new FormUrlEncodedContent(fields);
        else
        {
            var multipart = new MultipartFormDataContent();
            foreach (var field in fields) multipart.Add(new StringContent(field.Value), field.Key);
            multipart.Add(file, fileField, "upload");
            content = multipart;
        }
        // Posts to the last page's final address, as a browser posts a form back to its own page.
        return Read(_client.PostAsync(Address, content).Result);
    }

    public string Name(string id)
    {
        // Takes the first name ending in id, optionally followed by a user control's inner box, so
        // "ucc_Username" finds "...ucc_Username$tb_Value".
        Match m = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(id) + "(\\$tb_Value|\\$tbm_Value|\\$cb_Value)?)\"");
        if (!m.Success) throw new Exception("No field " + id + " on " + Address + "\n" + Html);
        return m.Groups[1].Value;
    }

    string Read(HttpResponseMessage response)
    {
        // HttpClient follows redirects, so this is the URL of the page that was finally returned.
        Address = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        // Only 5xx answers throw; a 4xx page is kept as the current page.
        if ((int)response.StatusCode >= 500) throw new Exception(Address + ": " + (int)response.StatusCode + "\n" + Html);
        Form.Clear();
        foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
        {
            string type = Regex.Match(m.Value, "type=\"([^\"]*)\"").Groups[1].Value;
            string name = Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value;
            // Buttons and file inputs post only when used, so they are left out here and added by
            // Click or Post.
            if (name == "" || type == "submit" || type == "image" || type == "file") continue;
            // Any "checked" text in the tag counts as checked.
            if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")) continue;
            Form[name] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            if (type == "checkbox" && !Regex.IsMatch(m.Value, "value=")) Form[name] = "on";
        }
        foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>([^<]*)</textarea>"))
            Form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // The alternation covers either attribute order, and only one group matches, so
            // concatenating the groups yields that value; with no selection, the first option is
            // posted, as a browser does.
            Match selected = Regex.Match(m.Groups[2].Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected=\"selected\"");
            Match first = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
            if (selected.Success) Form[m.Groups[1].Value] = WebUtility.HtmlDecode(selected.Groups[1].Value + selected.Groups[2].Value);
            else if (first.Success) Form[m.Groups[1].Value] = WebUtility.HtmlDecode(first.Groups[1].Value);
        }
        return Html;
    }
}

/// <summary>
/// Debian's headless Chromium through its chromedriver, for what only a browser does: scripts, client
/// validation, partial updates.
/// </summary>
public sealed class Chrome : IDisposable
{
    /// <summary>Script that is true while the page's partial postback is under way.</summary>
    const string PartialPostBack = "(window.Sys && Sys.WebForms && Sys.WebForms.PageRequestManager && Sys.WebForms.PageRequestManager.getInstance().get_isInAsyncPostBack())";
    readonly Site _site;
    public readonly ChromeDriver Driver;

    public Chrome(Site site)
    {
        _site = site;
        var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
        options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking",
            "--disable-component-update", "--disable-sync", "--window-size=1280,1024");
        ChromeDriverService service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
        service.SuppressInitialDiagnosticInformation = true;
        Driver = new ChromeDriver(service, options);
    }

    public static Chrome SignedIn(Site site)
    {
        var chrome = new Chrome(site);
        chrome.Get("/Login.aspx");
        chrome.Type("input[name$='ucc_Username$tb_Value']", "admin").Type("input[name$='ucc_Password$tb_Value']", "Admin123!").Click("[id$='btn_Login']");
        return chrome;
    }

    public void Get(string path) { Driver.Navigate().GoToUrl(_site.Url + path); }

    public object Script(string script, params object[] arguments) { return Driver.ExecuteScript(script, arguments); }

    /// <summary>Waits up to ten seconds for the condition to give something other than null or false.</summary>
    public T Until<T>(Func<T> condition)
    {
        // Polls every 100 ms; WebDriverException is retried only until the deadline, and any other
        // exception escapes at once.
        for (DateTime end = DateTime.Now.AddSeconds(10); ; Thread.Sleep(100))
        {
            try
            {
                T value = condition();
                // Null and false both mean "not yet"; for example, Find returns null until a shown
                // element matches.
                if (value != null && !(value is bool && !(bool)(object)value)) return value;
            }
            catch (WebDriverException) when (DateTime.Now < end) { }
            if (DateTime.Now >= end) throw new TimeoutException("Waited in vain on " + Driver.Url + "\n" + Driver.PageSource);
        }
    }

    /// <summary>The first shown element that the CSS selector finds, once the page has no postback under way.</summary>
    public IWebElement Find(string css)
    {
        // Waits for a fully loaded page with no partial postback under way, so an element about to
        // be replaced is not returned.
        return Until(() => (bool)Script("return document.readyState == 'complete' && !" + PartialPostBack)
            ? Driver.FindElements(By.CssSelector(css)).FirstOrDefault(e => e.Displayed) : null);
    }

    public Chrome Type(string css, string text)
    {
        // SendKeys runs inside Until, so an element replaced between Find and typing is looked up
        // again.
        Until(() => { Find(css).SendKeys(text); return true; });
        return this;
    }

    /// <summary>Clicks the shown element, then gives a post of the page a second to begin, so that what follows sees its answer.</summary>
    public Chrome Click(string css)
    {
        // The marker attribute is set before the click; a full page load replaces the document and
        // removes it, which the loop below detects.
        Until(() => { IWebElement element = Find(css); Script("document.documentElement.setAttribute('data-clicked', '')"); element.Click(); return true; });
        for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; Thread.Sleep(50))
            if (!(bool)Script("return document.documentElement.hasAttribute('data-clicked') && !" + PartialPostBack)) break;
        return this;
    }

    /// <summary>
    /// Quit closes the browser and stops chromedriver.
    /// </summary>
    public void Dispose() { Driver.Quit(); }
}
