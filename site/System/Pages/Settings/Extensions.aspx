<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Settings_Extensions" Title="Extensions" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/Boolean.ascx" TagName="Boolean" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/HyperLink.ascx" TagName="HyperLink" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Left" runat="server">
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/SiteDetails.aspx" Text="Site details" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/WelcomePage.aspx" Text="Welcome page" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Email.aspx" Text="Mail settings" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Extensions.aspx" Text="Extensions" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image runat="server" ImageUrl="~/System/Design/ico/Navigation/Extensions.png" />
    Extensions
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <asp:ImageButton ID="imb_Add" runat="server" ImageUrl="~/System/Design/ico/Common/add.gif" AlternateText="Add" ToolTip="Add" CausesValidation="false" OnClick="imb_Add_Click" />
    <asp:GridView ID="gv_Extensions" runat="server" AutoGenerateColumns="false" CssClass="grid">
        <Columns>
            <asp:ImageField DataImageUrlField="SmallIconUrl" />
            <asp:BoundField DataField="Ext" HeaderText="Extension" />
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:CheckBoxField DataField="AllowUpload" HeaderText="Upload" />
            <asp:CheckBoxField DataField="AllowDownload" HeaderText="Download" />
            <asp:CheckBoxField DataField="AllowCreate" HeaderText="Create" />
            <asp:BoundField DataField="ExtType" HeaderText="Created as" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:ImageButton ID="imb_Edit" runat="server" ImageUrl="~/System/Design/ico/Common/edit.gif" AlternateText="Edit" ToolTip="Edit" CausesValidation="false" CommandArgument='<%# Eval("Ext") %>' OnClick="imb_Edit_Click" />
                    <asp:ImageButton ID="imb_Delete" runat="server" ImageUrl="~/System/Design/ico/Common/delete.gif" AlternateText="Delete" ToolTip="Delete" CausesValidation="false" CommandArgument='<%# Eval("Ext") %>' OnClick="imb_Delete_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pan_AddOrEdit" runat="server" Visible="false" CssClass="popup">
        <asp:Label ID="lab_AddOrEdit_Title" runat="server" CssClass="popup_title" />
        <asp:ImageButton ID="imb_AddOrEdit_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Close" ToolTip="Close" CausesValidation="false" OnClick="imb_AddOrEdit_Close_Click" />
        <asp:HiddenField ID="hf_AddOrEdit_Ext" runat="server" />
        <ucc:SinglelineText ID="ucc_AddOrEdit_Ext" runat="server" Title="Extension" />
        <ucc:SinglelineText ID="ucc_AddOrEdit_Name" runat="server" Title="Name" />
        <ucc:SinglelineText ID="ucc_AddOrEdit_BigIconUrl" runat="server" Title="Big icon" IsReq="false" />
        <ucc:SinglelineText ID="ucc_AddOrEdit_SmallIconUrl" runat="server" Title="Small icon" IsReq="false" />
        <ucc:Boolean ID="ucc_AddOrEdit_Permission_Upload" runat="server" Title="Allow upload" />
        <ucc:Boolean ID="ucc_AddOrEdit_Permission_Download" runat="server" Title="Allow download" />
        <div class="field">
            <asp:Label runat="server" AssociatedControlID="cb_AddOrEdit_New_CanCreate_Value" CssClass="field_title" Text="Can be created" />
            <asp:CheckBox ID="cb_AddOrEdit_New_CanCreate_Value" runat="server" CssClass="field_value" AutoPostBack="true" OnCheckedChanged="cb_AddOrEdit_New_CanCreate_Value_CheckedChanged" />
        </div>
        <asp:Panel ID="pan_AddOrEdit_New_Type" runat="server" Visible="false">
            <div class="field">
                <asp:Label runat="server" AssociatedControlID="rbl_AddOrEdit_New_Type_Value" CssClass="field_title" Text="Created as" />
                <asp:RadioButtonList ID="rbl_AddOrEdit_New_Type_Value" runat="server" CssClass="field_value" AutoPostBack="true" OnSelectedIndexChanged="rbl_AddOrEdit_New_Type_SelectedIndexChanged" />
            </div>
            <ucc:HyperLink ID="ucc_AddOrEdit_New_TemplateUrl" runat="server" Title="Template" Visible="false" />
        </asp:Panel>
        <asp:LinkButton ID="lib_AddOrEdit_Ok" runat="server" OnClick="lib_AddOrEdit_Ok_Click" />
    </asp:Panel>
    <asp:Panel ID="pan_Delete" runat="server" Visible="false" CssClass="popup">
        <asp:ImageButton ID="imb_Delete_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Close" ToolTip="Close" CausesValidation="false" OnClick="imb_Delete_Close_Click" />
        Delete this extension?
        <asp:HiddenField ID="hf_Delete_Ext" runat="server" />
        <asp:LinkButton ID="lib_Delete_Ok" runat="server" CausesValidation="false" Text="Delete" OnClick="lib_Delete_Ok_Click" />
    </asp:Panel>
</asp:Content>
