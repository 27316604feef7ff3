<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Settings_WelcomePage" Title="Welcome page" %>
<%@ Register Src="~/System/Controls/FieldTemplates/HyperLink.ascx" TagName="HyperLink" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Left" runat="server">
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/SiteDetails.aspx" Text="Site details" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/WelcomePage.aspx" Text="Welcome page" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Email.aspx" Text="Mail settings" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Extensions.aspx" Text="Extensions" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/WelcomePage.png" />
    <asp:Label ID="lab_Title" runat="server" Text="Welcome page" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <ucc:HyperLink ID="ucc_WelcomePage_Path" runat="server" Title="Welcome page" />
    <asp:LinkButton ID="lib_WelcomePage_Save" runat="server" Text="Save" OnClick="lib_WelcomePage_Save_Click" />
    <ucc:MessageText ID="ucc_Message" runat="server" />
</asp:Content>
