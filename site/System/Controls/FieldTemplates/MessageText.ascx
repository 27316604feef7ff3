<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_MessageText" %>
<div class="field message">
    <asp:Label ID="lb_Title" runat="server" CssClass="field_title" />
    <asp:Label ID="lb_Value" runat="server" CssClass="field_message" />
</div>
