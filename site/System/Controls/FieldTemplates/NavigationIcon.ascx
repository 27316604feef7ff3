<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_NavigationIcon" %>
<asp:HyperLink ID="hl_NavIcon" runat="server" CssClass="navicon">
    <asp:Image ID="img_NavIcon_Image" runat="server" />
    <asp:Label ID="lab_NavIcon_Text" runat="server" />
</asp:HyperLink>
