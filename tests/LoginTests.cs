/*
 * Checks sign-in through a browser on the shared site: the settings page first lands on the login
 * page, a wrong password shows the failure text, and the right one returns to the settings page.
 */
using Xunit;

[Collection("Site")]
public class LoginTests
{
    readonly Site _site;
    public LoginTests(Site site) { _site = site; }

    [Fact]
    public void SigningIn()
    {
        var browser = new Browser(_site);
        browser.Get("/System/Pages/Settings/SiteDetails.aspx");
        // Only the path is compared, so any query string the login page carries does not affect
        // this check.
        Assert.EndsWith("/Login.aspx", browser.Address.AbsolutePath);

        browser.Set("ucc_Username", "admin").Set("ucc_Password", "wrong").Click("btn_Login");
        Assert.Contains(Resources.dcCommon.dc_LoginFailed, browser.Html);

        // Signing in goes back to the page that asked for it.
        browser.Set("ucc_Username", "admin").Set("ucc_Password", "Admin123!").Click("btn_Login");
        Assert.Equal("/System/Pages/Settings/SiteDetails.aspx", browser.Address.AbsolutePath);
        Assert.Contains("hl_SideNav_Settings", browser.Html);
    }
}
