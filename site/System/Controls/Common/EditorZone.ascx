<%@ Control Language="C#" %>
<asp:EditorZone ID="ez" runat="server" HeaderText="Edit">
    <ZoneTemplate>
        <asp:PropertyGridEditorPart ID="pgep" runat="server" Title="Properties" />
    </ZoneTemplate>
</asp:EditorZone>
