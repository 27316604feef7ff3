<%@ Control Language="C#" Inherits="System_Controls_Common_MessageBox" %>
<div class="messagebox">
    <asp:Image ID="img" runat="server" ImageUrl="~/System/Design/ico/Common/info.gif" />
    <asp:Label ID="lb" runat="server" />
    <asp:LinkButton ID="lib" runat="server" CausesValidation="false" OnClick="lib_Click" Text="OK" />
</div>
