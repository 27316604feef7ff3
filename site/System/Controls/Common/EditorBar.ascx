<%@ Control Language="C#" Inherits="System_Controls_Common_EditorBar" %>
<asp:WebPartManager ID="wpm" runat="server" />
<asp:Literal ID="lit_jQuery" runat="server" />
<asp:Panel ID="pan_Edit" runat="server" CssClass="EditorBar">
    <asp:DropDownList ID="ddl_Mode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Mode_SelectedIndexChanged">
        <asp:ListItem Value="Browse" Text="Browse" />
        <asp:ListItem Value="Design" Text="Design" />
        <asp:ListItem Value="Edit" Text="Edit" />
        <asp:ListItem Value="Catalog" Text="Catalog" />
        <asp:ListItem Value="Connection" Text="Connection" />
    </asp:DropDownList>
    <asp:LinkButton ID="lib_ToggleScope" runat="server" Text="Toggle scope" OnClick="lib_ToggleScope_Click" />
    <asp:LinkButton ID="lib_ResetPage" runat="server" Text="Reset page" OnClick="lib_ResetPage_Click" />
    <asp:LinkButton ID="lib_GoToAdmin" runat="server" Text="Administration" PostBackUrl="~/System/Default.aspx" />
</asp:Panel>
<asp:ConnectionsZone ID="cz" runat="server" />
