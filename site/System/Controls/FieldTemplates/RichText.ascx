<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_RichText" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit.HTMLEditor" TagPrefix="htmlEditor" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" CssClass="field_title" />
    <htmlEditor:Editor ID="edt_Value" runat="server" Height="300px" />
</div>
