<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_HelpAndSupport_Help" Title="Help" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image runat="server" ImageUrl="~/System/Design/ico/Navigation/Help.png" />
    Help
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <h3>Content</h3>
    <p>The file manager shows the folders and files of the public site: it creates pages from templates, uploads,
    edits and deletes files. The blog manager keeps the blogs and their entries.</p>
    <h3>Navigation</h3>
    <p>The site map is the menu of the public site. Quick links keeps groups of links that the public pages can show.</p>
    <h3>Settings</h3>
    <p>Site details: the title, description, keywords and other meta data of the public site. Welcome page: the page
    the site opens with. Mail settings: the server the site sends e-mail through. Extensions: the file types the
    file manager knows, and whether they can be uploaded, downloaded or created.</p>
    <h3>Security</h3>
    <p>Users lists the accounts that can sign in here. Add a user with a password and roles; edit a user's e-mail,
    comment, approval and roles; delete a user. Only an approved user can sign in.</p>
    <h3>My account</h3>
    <p>Change password: enter your current password and the new one twice, then save. Sign in with the new password next time.</p>
</asp:Content>
