<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_HelpAndSupport_Support" Title="Support" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/Support.png" />
    <asp:Label ID="lab_Title" runat="server" Text="Support" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <p>For questions about this administration panel, first see <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/HelpAndSupport/Help.aspx" Text="Help" />.
    For an account, a forgotten password or a fault on a page, ask the site's administrator.
    Feedback on the site is welcome the same way.</p>
</asp:Content>
