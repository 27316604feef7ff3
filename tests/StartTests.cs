/*
 * Checks the anonymous entry points: the root's redirect to the welcome page, and the logging of
 * each new visit in the site's SQLite database, which the test reads directly after making the
 * requests.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Net.Http;
using Xunit;

[Collection("Site")]
public class StartTests
{
    readonly Site _site;
    public StartTests(Site site) { _site = site; }

    [Fact]
    public void RootRedirectsToTheWelcomePage()
    {
        // Redirects are not followed so that the 302 status and its Location header can be
        // checked; a browser-like User-Agent is sent with the request.
        var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 Chrome/120.0");
        HttpResponseMessage response = client.GetAsync(_site.Url + "/").Result;
        Assert.Equal(302, (int)response.StatusCode);
        Assert.EndsWith("/Web/Default.aspx", response.Headers.Location.OriginalString);

        var browser = new Browser(_site);
        // Browser follows the redirect, and the welcome page's title ends in - Welcome.
        browser.Get("/");
        Assert.Matches("<title>[^<]* - Welcome\\s*</title>", browser.Html);
    }

    [Fact]
    public void NewVisitorSessionIsLogged()
    {
        var client = new HttpClient();
        client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        client.DefaultRequestHeaders.Referrer = new Uri("http://referrer.test/page");
        // The query strings give each request its own Page value to find in the log;
        // EnsureSuccessStatusCode fails the test on an error response.
        client.GetAsync(_site.Url + "/Login.aspx?visit=1").Result.EnsureSuccessStatusCode();
        // This second client sends no Referer, and the log records such a visit with Direct Visit
        // as its referrer.
        new HttpClient().GetAsync(_site.Url + "/Login.aspx?visit=2").Result.EnsureSuccessStatusCode();

        using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(_site.Dir, "App_Data/TelroMex.db")))
        using (var command = new SQLiteCommand("SELECT Browser, Page, Ref FROM Statistics WHERE Page LIKE '%visit=1'", connection))
        {
            connection.Open();
            using (SQLiteDataReader row = command.ExecuteReader())
            {
                Assert.True(row.Read());
                // The Browser column holds the browser name taken from the User-Agent, not the
                // whole header.
                Assert.Equal("Chrome", row.GetString(0));
                Assert.Equal("http://referrer.test/page", row.GetString(2));
            }
            // A request without a User-Agent header is logged too.
            command.CommandText = "SELECT Ref FROM Statistics WHERE Page LIKE '%visit=2'";
            Assert.Equal("Direct Visit", command.ExecuteScalar());
        }
    }
}
