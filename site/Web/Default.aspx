<%@ Page Language="C#" MasterPageFile="~/Web/Site.master" Title="Welcome" %>
<asp:Content ID="Content_main" ContentPlaceHolderID="main" Runat="Server">
</asp:Content>
