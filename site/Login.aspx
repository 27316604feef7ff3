<%@ Page Language="C#" Inherits="Login" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/PasswordText.ascx" TagName="PasswordText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Login</title>
    <link href="~/System/Design/css/system.css" rel="stylesheet" type="text/css" />
</head>
<body class="login">
    <form id="form1" runat="server">
        <div class="login_box">
            <h1>Administration panel</h1>
            <ucc:SinglelineText ID="ucc_Username" runat="server" Title="Username" />
            <ucc:PasswordText ID="ucc_Password" runat="server" Title="Password" />
            <asp:Button ID="btn_Login" runat="server" Text="Login" OnClick="btn_Login_Click" />
            <ucc:MessageText ID="ucc_Message" runat="server" />
        </div>
    </form>
</body>
</html>
