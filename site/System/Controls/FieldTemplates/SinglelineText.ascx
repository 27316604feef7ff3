<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_SinglelineText" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" AssociatedControlID="tb_Value" CssClass="field_title" />
    <asp:TextBox ID="tb_Value" runat="server" CssClass="field_value" />
    <asp:RequiredFieldValidator ID="rfv" runat="server" ControlToValidate="tb_Value" Display="Dynamic" Text="Required" />
</div>
