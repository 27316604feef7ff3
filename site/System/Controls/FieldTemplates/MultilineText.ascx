<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_MultilineText" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" AssociatedControlID="tbm_Value" CssClass="field_title" />
    <asp:TextBox ID="tbm_Value" runat="server" TextMode="MultiLine" Rows="4" CssClass="field_value" />
    <asp:RequiredFieldValidator ID="rfv" runat="server" ControlToValidate="tbm_Value" Display="Dynamic" Text="Required" />
</div>
