<%@ Page Language="C#" Inherits="System_Controls_Common_CodeEditor" ValidateRequest="false" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Code editor</title>
    <link href="~/System/Design/css/system.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="toolbar">
            <asp:LinkButton ID="lib_Save" runat="server" Text="Save" OnClick="lib_Save_Click" />
            <ucc:MessageText ID="ucc_MessageText" runat="server" />
        </div>
        <asp:HiddenField ID="hf_Path" runat="server" />
        <asp:TextBox ID="tb_Value" runat="server" TextMode="MultiLine" Rows="40" Width="100%" Wrap="false" />
    </form>
</body>
</html>
