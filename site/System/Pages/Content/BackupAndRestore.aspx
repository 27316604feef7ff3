<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Content_BackupAndRestore" Title="Backup and restore" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/BackupAndRestore.png" />
    <asp:Label ID="lab_Title" runat="server" Text="Backup and restore" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
</asp:Content>
