<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_AjaxUpload" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" CssClass="field_title" />
    <ajaxToolkit:AsyncFileUpload ID="afu_Value" runat="server" OnUploadedComplete="afu_Value_UploadedComplete" OnUploadedFileError="afu_Value_UploadedFileError" />
</div>
