<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Security_Users" Title="Users" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/EmailAddress.ascx" TagName="EmailAddress" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MultilineText.ascx" TagName="MultilineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/Boolean.ascx" TagName="Boolean" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/ReadOnlyText.ascx" TagName="ReadOnlyText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image runat="server" ImageUrl="~/System/Design/ico/Navigation/Users.png" />
    Users
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <asp:HiddenField ID="hf_Username" runat="server" />
    <asp:ImageButton ID="imb_Add" runat="server" ImageUrl="~/System/Design/ico/Common/add.png" AlternateText="Add" ToolTip="Create new user" CausesValidation="false" OnClick="imb_Add_Click" />
    <asp:GridView ID="Users" runat="server" AutoGenerateColumns="false" CssClass="grid">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="Username" />
            <asp:BoundField DataField="Email" HeaderText="Email" />
            <asp:CheckBoxField DataField="IsApproved" HeaderText="Active user" />
            <asp:CheckBoxField DataField="IsOnline" HeaderText="Is online" />
            <asp:BoundField DataField="CreationDate" HeaderText="Creation date" DataFormatString="{0:d}" />
            <asp:BoundField DataField="LastLoginDate" HeaderText="Last login date" DataFormatString="{0:d}" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:ImageButton ID="imb_Edit" runat="server" ImageUrl="~/System/Design/ico/Common/edit.png" AlternateText="Edit" CausesValidation="false" CommandArgument='<%# Eval("UserName") %>' OnClick="imb_Edit_Click" />
                    <asp:ImageButton ID="imb_Delete" runat="server" ImageUrl="~/System/Design/ico/Common/delete.png" AlternateText="Delete" CausesValidation="false" CommandArgument='<%# Eval("UserName") %>' OnClick="imb_Delete_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <asp:Panel ID="pan_AddOrEdit" runat="server" Visible="false" CssClass="dialog">
        <div class="dialog_title">
            <asp:Label ID="lab_AddOrEdit_Title" runat="server" />
            <asp:ImageButton ID="imb_AddOrEdit_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" CausesValidation="false" OnClick="imb_AddOrEdit_Close_Click" />
        </div>
        <ucc:SinglelineText ID="ucc_Username" runat="server" Title="Username" />
        <asp:Panel ID="pan_Password_Row" runat="server" CssClass="field">
            <asp:Label runat="server" AssociatedControlID="tb_Password_Value" CssClass="field_title" Text="Password" />
            <asp:TextBox ID="tb_Password_Value" runat="server" TextMode="Password" CssClass="field_value" />
        </asp:Panel>
        <asp:Panel ID="pan_Password2_Row" runat="server" CssClass="field">
            <asp:Label runat="server" AssociatedControlID="tb_Password2_Value" CssClass="field_title" Text="Password confirm" />
            <asp:TextBox ID="tb_Password2_Value" runat="server" TextMode="Password" CssClass="field_value" />
        </asp:Panel>
        <ucc:SinglelineText ID="ucc_PasswordQuestion" runat="server" Title="Password question" IsReq="false" />
        <ucc:SinglelineText ID="ucc_PasswordAnswer" runat="server" Title="Password answer" IsReq="false" />
        <ucc:EmailAddress ID="ucc_Email" runat="server" Title="Email" />
        <ucc:MultilineText ID="ucc_Comment" runat="server" Title="Comment" IsReq="false" />
        <ucc:Boolean ID="ucc_IsApproved" runat="server" Title="Active user" />
        <ucc:Boolean ID="ucc_IsLockedOut" runat="server" Title="Is locked out" ValueEnabled="false" />
        <ucc:Boolean ID="ucc_IsOnLine" runat="server" Title="Is online" ValueEnabled="false" />
        <ucc:ReadOnlyText ID="ucc_CreationDate" runat="server" Title="Creation date" />
        <ucc:ReadOnlyText ID="ucc_LastActivityDate" runat="server" Title="Last activity date" />
        <ucc:ReadOnlyText ID="ucc_LastLoginDate" runat="server" Title="Last login date" />
        <ucc:ReadOnlyText ID="ucc_LastLockoutDate" runat="server" Title="Last lockout date" />
        <ucc:ReadOnlyText ID="ucc_LastPasswordChangedDate" runat="server" Title="Last password changed date" />
        <div class="field">
            <asp:Label runat="server" AssociatedControlID="UserRoles" CssClass="field_title" Text="Roles" />
            <asp:CheckBoxList ID="UserRoles" runat="server" CssClass="field_value" />
        </div>
        <ucc:MessageText ID="ucc_AddOrEdit_Message" runat="server" />
        <asp:LinkButton ID="lib_AddOrEdit_Ok" runat="server" OnClick="lib_AddOrEdit_Ok_Click" />
    </asp:Panel>

    <asp:Panel ID="pan_Delete" runat="server" Visible="false" CssClass="dialog">
        <div class="dialog_title">
            Delete user
            <asp:ImageButton ID="imb_Delete_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" CausesValidation="false" OnClick="imb_Delete_Close_Click" />
        </div>
        Delete this user?
        <asp:LinkButton ID="lib_Delete_Ok" runat="server" CausesValidation="false" Text="Delete" OnClick="lib_Delete_Ok_Click" />
    </asp:Panel>
</asp:Content>
