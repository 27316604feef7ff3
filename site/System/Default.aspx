<%@ Page Language="C#" MasterPageFile="~/System/system.master" Title="Administration" %>
<%@ Register Src="~/System/Controls/FieldTemplates/NavigationIcon.ascx" TagName="NavigationIcon" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    Welcome to administration
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Content/FileManager.aspx" ImageUrl="~/System/Design/ico/Navigation/FileManager.png" Text="File manager" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Content/BlogManager.aspx" ImageUrl="~/System/Design/ico/Navigation/BlogManager.png" Text="Blog manager" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Content/BackupAndRestore.aspx" ImageUrl="~/System/Design/ico/Navigation/BackupAndRestore.png" Text="Backup and restore" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Navigation/Default.aspx" ImageUrl="~/System/Design/ico/Navigation/Sitemap.png" Text="Site map" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Navigation/QuickLink.aspx" ImageUrl="~/System/Design/ico/Navigation/QuickLinks.png" Text="Quick links" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Settings/SiteDetails.aspx" ImageUrl="~/System/Design/ico/Navigation/SiteDetails.png" Text="Site details" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Settings/WelcomePage.aspx" ImageUrl="~/System/Design/ico/Navigation/WelcomePage.png" Text="Welcome page" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Settings/Email.aspx" ImageUrl="~/System/Design/ico/Navigation/Email.png" Text="Mail settings" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Settings/Extensions.aspx" ImageUrl="~/System/Design/ico/Navigation/Extensions.png" Text="Extensions" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/Security/Users.aspx" ImageUrl="~/System/Design/ico/Navigation/Users.png" Text="Users" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/MyAccount/ChangePassword.aspx" ImageUrl="~/System/Design/ico/Navigation/ChangePassword.png" Text="Change password" />
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/HelpAndSupport/Help.aspx" ImageUrl="~/System/Design/ico/Navigation/Help.png" Text="Help" />
</asp:Content>
