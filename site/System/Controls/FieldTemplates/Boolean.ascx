<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_Boolean" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" AssociatedControlID="cb_Value" CssClass="field_title" />
    <asp:CheckBox ID="cb_Value" runat="server" CssClass="field_value" />
</div>
