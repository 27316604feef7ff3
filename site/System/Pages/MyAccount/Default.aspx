<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_MyAccount_Default" Title="My account" %>
<%@ Register Src="~/System/Controls/FieldTemplates/NavigationIcon.ascx" TagName="NavigationIcon" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/MyAccount.png" />
    <asp:Label ID="lab_Title" runat="server" Text="My account" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <ucc:NavigationIcon runat="server" NavigateUrl="~/System/Pages/MyAccount/ChangePassword.aspx" ImageUrl="~/System/Design/ico/Navigation/ChangePassword.png" Text="Change password" />
</asp:Content>
