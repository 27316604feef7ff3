<%@ Control Language="C#" Inherits="System_Controls_Common_FileManagerTreeView" %>
<asp:TreeView ID="FileManager_TreeView" runat="server" PathSeparator="/" OnSelectedNodeChanged="FileManager_TreeView_SelectedNodeChanged" />
<asp:Label ID="lb_SelectedVirtualPath" runat="server" CssClass="selected_path" />
