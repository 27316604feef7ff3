<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_MyAccount_ChangePassword" Title="Change password" %>
<%@ Register Src="~/System/Controls/FieldTemplates/PasswordText.ascx" TagName="PasswordText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/ChangePassword.png" />
    <asp:Label ID="lab_Title" runat="server" Text="Change password" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <ucc:PasswordText ID="ucc_CurrentPassword" runat="server" Title="Current password" />
    <div class="field">
        <asp:Label ID="lab_Password_Title" runat="server" AssociatedControlID="tb_Password_Value" CssClass="field_title" Text="New password" />
        <asp:TextBox ID="tb_Password_Value" runat="server" TextMode="Password" CssClass="field_value" />
        <asp:RequiredFieldValidator ID="rfv_Password" runat="server" ControlToValidate="tb_Password_Value" Display="Dynamic" Text="Required" />
    </div>
    <div class="field">
        <asp:Label ID="lab_Password2_Title" runat="server" AssociatedControlID="tb_Password2_Value" CssClass="field_title" Text="New password again" />
        <asp:TextBox ID="tb_Password2_Value" runat="server" TextMode="Password" CssClass="field_value" />
        <asp:RequiredFieldValidator ID="rfv_Password2" runat="server" ControlToValidate="tb_Password2_Value" Display="Dynamic" Text="Required" />
        <asp:CompareValidator ID="cv_Password" runat="server" ControlToValidate="tb_Password2_Value" ControlToCompare="tb_Password_Value" Display="Dynamic" Text="Passwords are not same" />
    </div>
    <ucc:MessageText ID="ucc_Message" runat="server" />
    <asp:LinkButton ID="lib_Save" runat="server" Text="Save" OnClick="lib_Save_Click" />
</asp:Content>
