<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_Image" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" CssClass="field_title" />
    <asp:Image ID="img_Value" runat="server" CssClass="field_value" />
</div>
