<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_FileUpload" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" AssociatedControlID="fu1" CssClass="field_title" />
    <asp:FileUpload ID="fu1" runat="server" CssClass="field_value" />
    <asp:RequiredFieldValidator ID="rfv" runat="server" ControlToValidate="fu1" Display="Dynamic" Text="Required" />
</div>
