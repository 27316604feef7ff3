/*
 * Drives user administration, password change and the master page's links through a scripted
 * browser against the running site, and checks the outcome in the returned HTML. ClickRow and
 * Ticked read the user grid and the edit form by regex, and Add fills in the add-user form;
 * WebPartTests also calls Add to create its own accounts. All tests share the Site fixture, so the
 * database persists between them, and each test uses account names that no other test uses.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class SecurityTests
{
    readonly Site _site;
    public SecurityTests(Site site) { _site = site; }

    /// <summary>Clicks the image button (imb_Edit, imb_Delete) of the user's grid row on a fresh list.</summary>
    static void ClickRow(Browser admin, string user, string button)
    {
        // The list is reloaded first so the regex runs on the grid and not on whatever page the
        // browser showed last.
        admin.Get("/System/Pages/Security/Users.aspx");
        // With Singleline the lazy .*? can cross lines, so the match runs from the user's cell to
        // the first button whose name ends in the given suffix, which is that row's own button;
        // Click gets the button's full generated name.
        admin.Click(Regex.Match(admin.Html, "<td>" + user + "</td>.*?name=\"([^\"]*" + button + ")\"", RegexOptions.Singleline).Groups[1].Value);
    }

    static bool Ticked(Browser browser, string id)
    {
        // The id is escaped because names such as UserRoles$0 hold a regex metacharacter. The
        // first input whose name ends in the id is found and its whole tag is searched for
        // checked; if no such input exists, the match is empty and the result is false.
        return Regex.Match(browser.Html, "<input[^>]*name=\"[^\"]*" + Regex.Escape(id) + "\"[^>]*>").Value.Contains("checked");
    }

    /// <summary>Adds a user, as an administrator or with no role, approved unless told otherwise.</summary>
    internal static void Add(Browser admin, string user, string password, bool administrator, bool approved = true)
    {
        admin.Get("/System/Pages/Security/Users.aspx");
        admin.Click("imb_Add");
        admin.Set("ucc_Username", user).Set("tb_Password_Value", password).Set("tb_Password2_Value", password).Set("ucc_Email", user + "@example.org");
        admin.Check("ucc_IsApproved", approved);
        // UserRoles$0 is the first role checkbox. Ticking it makes an administrator, and leaving
        // it alone gives no role.
        if (administrator) admin.Check("UserRoles$0", true);
        admin.Click("lib_AddOrEdit_Ok");
    }

    [Fact]
    public void Users()
    {
        var admin = Browser.SignedIn(_site);
        Add(admin, "sec_ann", "secret1", true);
        Assert.Contains("sec_ann@example.org", admin.Html);
        ClickRow(admin, "sec_ann", "imb_Edit");
        Assert.True(Ticked(admin, "UserRoles$0"));
        // A successful sign-in ends on /System/Default.aspx and a refused one stays on Login.aspx,
        // and the later asserts tell the two cases apart this way.
        Assert.Equal("/System/Default.aspx", Browser.SignedIn(_site, "sec_ann", "secret1").Address.AbsolutePath);

        Add(admin, "sec_ann", "secret2", false);
        // Adding a name that already exists is refused with the duplicate-name message, and the
        // account is not replaced.
        Assert.Contains(Resources.dcCommon.dc_DuplicateUserName, admin.Html);
        Add(admin, "sec_cid", "secret1", false, approved: false);
        Assert.EndsWith("/Login.aspx", Browser.SignedIn(_site, "sec_cid", "secret1").Address.AbsolutePath);

        // A deleted user's roles go with the account: the same name added again has none.
        ClickRow(admin, "sec_ann", "imb_Delete");
        // The delete button only opens a confirmation; the account is removed when that
        // confirmation's OK is clicked.
        admin.Click("lib_Delete_Ok");
        Assert.DoesNotContain("<td>sec_ann</td>", admin.Html);
        Add(admin, "sec_ann", "secret3", false);
        ClickRow(admin, "sec_ann", "imb_Edit");
        Assert.False(Ticked(admin, "UserRoles$0"));

        // The edit form is still open from ClickRow, so the fields are changed in place and saved;
        // unticking approval here stops sign-in, as the last line checks.
        admin.Set("ucc_Email", "ann@new.org").Set("ucc_Comment", "night shift").Check("ucc_IsApproved", false).Check("UserRoles$0", true);
        admin.Click("lib_AddOrEdit_Ok");
        Assert.Contains("ann@new.org", admin.Html);
        ClickRow(admin, "sec_ann", "imb_Edit");
        // The comment is shown inside a textarea, so its text ends right before the closing tag.
        Assert.Contains("night shift</textarea>", admin.Html);
        Assert.True(Ticked(admin, "UserRoles$0"));
        Assert.False(Ticked(admin, "ucc_IsApproved$cb_Value"));
        Assert.EndsWith("/Login.aspx", Browser.SignedIn(_site, "sec_ann", "secret3").Address.AbsolutePath);
    }

    [Fact]
    public void ChangePassword()
    {
        // The account is created by the default signed-in browser and then used from a browser of
        // its own.
        Add(Browser.SignedIn(_site), "sec_bob", "secret1", false);
        var bob = Browser.SignedIn(_site, "sec_bob", "secret1");
        bob.Get("/System/Pages/MyAccount/Default.aspx");
        Assert.Contains("href=\"ChangePassword.aspx\"", bob.Html);
        bob.Get("/System/Pages/MyAccount/ChangePassword.aspx");
        bob.Set("ucc_CurrentPassword", "wrong1").Set("tb_Password_Value", "newpass1").Set("tb_Password2_Value", "newpass1").Click("lib_Save");
        Assert.Contains("Password change failed.", bob.Html);
        // The first attempt with a wrong current password fails and leaves the old password in
        // force, so this second attempt still starts from the original one.
        bob.Set("ucc_CurrentPassword", "secret1").Set("tb_Password_Value", "newpass1").Set("tb_Password2_Value", "newpass1").Click("lib_Save");
        Assert.Contains("Password changed.", bob.Html);

        // After the change only the new password signs in.
        Assert.EndsWith("/Login.aspx", Browser.SignedIn(_site, "sec_bob", "secret1").Address.AbsolutePath);
        Assert.Equal("/System/Default.aspx", Browser.SignedIn(_site, "sec_bob", "newpass1").Address.AbsolutePath);
    }

    [Fact]
    public void MasterLinksOpenHelpSupportAndMyAccount()
    {
        var admin = Browser.SignedIn(_site);
        // Each tuple holds a master link's control id, the page path it should reach under
        // /System/Pages, and the title that page shows.
        foreach (var link in new[] { Tuple.Create("hl_SideNav_HelpAndSupport", "HelpAndSupport/Help", "Help"), Tuple.Create("hl_Support", "HelpAndSupport/Support", "Support"),
            Tuple.Create("hl_Feedback", "HelpAndSupport/Support", "Support"), Tuple.Create("hl_MyAccount", "MyAccount/Default", "My account") })
        {
            // The href is read from the page opened last and resolved against its address. So each
            // link must also be present on the pages the earlier links opened, and relative links
            // resolve from there.
            string href = Regex.Match(admin.Html, "id=\"ctl00_" + link.Item1 + "\" href=\"([^\"]*)\"").Groups[1].Value;
            admin.Get(new Uri(admin.Address, href).AbsolutePath);
            Assert.Equal("/System/Pages/" + link.Item2 + ".aspx", admin.Address.AbsolutePath);
            Assert.Matches("<title>\\s*" + link.Item3 + "\\s*</title>", admin.Html);
        }
    }
}
