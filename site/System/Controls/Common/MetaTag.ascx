<%@ Control Language="C#" Inherits="System_Controls_Common_MetaTag" %>
<asp:Literal ID="lit_MetaTags" runat="server" />
