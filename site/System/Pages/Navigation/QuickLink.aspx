<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Navigation_QuickLink" Title="Quick links" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MultilineText.ascx" TagName="MultilineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/Boolean.ascx" TagName="Boolean" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/HyperLink.ascx" TagName="HyperLink" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:UpdatePanel ID="up_Title" runat="server">
        <ContentTemplate>
            <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/QuickLinks.png" />
            <asp:Label ID="lab_Title" runat="server" Text="Quick links" />
            <asp:ImageButton ID="imb_QuickLinks_Add" runat="server" CausesValidation="false" OnClick="imb_QuickLinks_Add_Click" ImageUrl="~/System/Design/ico/Common/add.png" AlternateText="Add group" ToolTip="Add group" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <asp:UpdatePanel ID="up_QuickLinks" runat="server">
        <ContentTemplate>
            <asp:GridView ID="gv_QuickLinks" runat="server" AutoGenerateColumns="false" EmptyDataText="No quick link groups.">
                <Columns>
                    <asp:BoundField DataField="Name" HeaderText="Name" />
                    <asp:BoundField DataField="Description" HeaderText="Description" />
                    <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                    <asp:BoundField DataField="Modified" HeaderText="Modified" />
                    <asp:BoundField DataField="ModifiedBy" HeaderText="Modified by" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:ImageButton ID="imb_QuickLinks_Details" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLinks_Details_Click" ImageUrl="~/System/Design/ico/Common/details.png" AlternateText="Links" ToolTip="Links" />
                            <asp:ImageButton ID="imb_QuickLinks_Edit" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLinks_Edit_Click" ImageUrl="~/System/Design/ico/Common/edit.png" AlternateText="Edit" ToolTip="Edit" />
                            <asp:ImageButton ID="imb_QuickLinks_Delete" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLinks_Delete_Click" ImageUrl="~/System/Design/ico/Common/delete.png" AlternateText="Delete" ToolTip="Delete" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:HiddenField ID="hf_QuickLinks_SelectedId" runat="server" />
            <asp:Panel ID="pan_QuickLinks_AddOrEdit" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    <asp:Label ID="lab_QuickLinks_AddOrEdit_Title" runat="server" />
                    <asp:ImageButton ID="imb_QuickLinks_AddOrEdit_Close" runat="server" CausesValidation="false" OnClick="imb_QuickLinks_AddOrEdit_Close_Click" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" />
                </div>
                <ucc:SinglelineText ID="ucc_QuickLinks_AddOrEdit_Name" runat="server" Title="Name" />
                <ucc:MultilineText ID="ucc_QuickLinks_AddOrEdit_Description" runat="server" Title="Description" IsReq="false" />
                <ucc:Boolean ID="ucc_QuickLinks_AddOrEdit_Active" runat="server" Title="Active" />
                <asp:LinkButton ID="lib_QuickLinks_AddOrEdit_Ok" runat="server" OnClick="lib_QuickLinks_AddOrEdit_Ok_Click" />
            </asp:Panel>
            <asp:Panel ID="pan_QuickLinks_Delete" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    <asp:Label ID="lab_QuickLinks_Delete_Title" runat="server" Text="Delete group" />
                    <asp:ImageButton ID="imb_QuickLinks_Delete_Close" runat="server" CausesValidation="false" OnClick="imb_QuickLinks_Delete_Close_Click" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" />
                </div>
                <ucc:MessageText ID="ucc_QuickLinks_Delete_Text" runat="server" Value="Delete this group and all its links?" />
                <asp:LinkButton ID="lib_QuickLinks_Delete_Ok" runat="server" CausesValidation="false" OnClick="lib_QuickLinks_Delete_Ok_Click" Text="Delete" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="up_QuickLink_Title" runat="server">
        <ContentTemplate>
            <asp:Panel ID="pan_QuickLink_Title" runat="server" Visible="false">
                <asp:Image ID="img_QuickLink_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/QuickLinks.png" />
                <asp:Label ID="lab_QuickLink_Title" runat="server" />
                <asp:ImageButton ID="imb_QuickLink_Add" runat="server" CausesValidation="false" OnClick="imb_QuickLink_Add_Click" ImageUrl="~/System/Design/ico/Common/add.png" AlternateText="Add link" ToolTip="Add link" />
                <asp:GridView ID="gv_QuickLink" runat="server" AutoGenerateColumns="false" EmptyDataText="No links in this group.">
                    <Columns>
                        <asp:BoundField DataField="Title" HeaderText="Title" />
                        <asp:BoundField DataField="Url" HeaderText="Url" />
                        <asp:BoundField DataField="Description" HeaderText="Description" />
                        <asp:BoundField DataField="Target" HeaderText="Target" />
                        <asp:BoundField DataField="Ordering" HeaderText="Ordering" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:ImageButton ID="imb_QuickLink_MoveUp" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLink_MoveUp_Click" ImageUrl="~/System/Design/ico/Common/up.png" AlternateText="Up" ToolTip="Up" />
                                <asp:ImageButton ID="imb_QuickLink_MoveDown" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLink_MoveDown_Click" ImageUrl="~/System/Design/ico/Common/down.png" AlternateText="Down" ToolTip="Down" />
                                <asp:ImageButton ID="imb_QuickLink_Edit" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLink_Edit_Click" ImageUrl="~/System/Design/ico/Common/edit.png" AlternateText="Edit" ToolTip="Edit" />
                                <asp:ImageButton ID="imb_QuickLink_Delete" runat="server" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_QuickLink_Delete_Click" ImageUrl="~/System/Design/ico/Common/delete.png" AlternateText="Delete" ToolTip="Delete" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Panel ID="pan_QuickLink_AddOrEdit" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    <asp:Label ID="lab_QuickLink_AddOrEdit_Title" runat="server" />
                    <asp:ImageButton ID="imb_QuickLink_AddOrEdit_Close" runat="server" CausesValidation="false" OnClick="imb_QuickLink_AddOrEdit_Close_Click" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" />
                </div>
                <asp:HiddenField ID="hf_QuickLink_AddOrEdit_Id" runat="server" />
                <ucc:SinglelineText ID="ucc_QuickLink_AddOrEdit_Title" runat="server" Title="Title" />
                <ucc:HyperLink ID="ucc_QuickLink_AddOrEdit_Url" runat="server" Title="Url" />
                <ucc:MultilineText ID="ucc_QuickLink_AddOrEdit_Description" runat="server" Title="Description" IsReq="false" />
                <div class="field">
                    <asp:Label ID="lab_QuickLink_AddOrEdit_Target_Title" runat="server" AssociatedControlID="ddl_QuickLink_AddOrEdit_Target_Value" CssClass="field_title" Text="Target" />
                    <asp:DropDownList ID="ddl_QuickLink_AddOrEdit_Target_Value" runat="server" CssClass="field_value">
                        <asp:ListItem Value="_self" Text="Same window" />
                        <asp:ListItem Value="_blank" Text="New window" />
                        <asp:ListItem Value="_parent" Text="Parent frame" />
                        <asp:ListItem Value="_top" Text="Whole window" />
                    </asp:DropDownList>
                </div>
                <asp:LinkButton ID="lib_QuickLink_AddOrEdit_Ok" runat="server" OnClick="lib_QuickLink_AddOrEdit_Ok_Click" />
            </asp:Panel>
            <asp:Panel ID="pan_QuickLink_Delete" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    <asp:Label ID="lab_QuickLink_Delete_Title" runat="server" Text="Delete link" />
                    <asp:ImageButton ID="imb_QuickLink_Delete_Close" runat="server" CausesValidation="false" OnClick="imb_QuickLink_Delete_Close_Click" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" />
                </div>
                <asp:HiddenField ID="hf_QuickLink_Delete_Id" runat="server" />
                <ucc:MessageText ID="ucc_QuickLink_Delete_Text" runat="server" Value="Delete this link?" />
                <asp:LinkButton ID="lib_QuickLink_Delete_Ok" runat="server" CausesValidation="false" OnClick="lib_QuickLink_Delete_Ok_Click" Text="Delete" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
