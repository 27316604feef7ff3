<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Content_BlogManager" ValidateRequest="false" Title="Blog manager" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MultilineText.ascx" TagName="MultilineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/RichText.ascx" TagName="RichText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    Blog manager
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <asp:HiddenField ID="hf_Blog_SelectedId" runat="server" />
    <div class="toolbar">
        <asp:ImageButton ID="imb_Blog_Add" runat="server" ImageUrl="~/System/Design/ico/Common/add.gif" AlternateText="Create new blog" ToolTip="Create new blog" CausesValidation="false" OnClick="imb_Blog_Add_Click" />
    </div>
    <asp:GridView ID="gv_Blog" runat="server" AutoGenerateColumns="false" CssClass="grid">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:BoundField DataField="Description" HeaderText="Description" />
            <asp:BoundField DataField="Created" HeaderText="Created" />
            <asp:BoundField DataField="CreatedBy" HeaderText="Created by" />
            <asp:BoundField DataField="Modified" HeaderText="Modified" />
            <asp:BoundField DataField="ModifiedBy" HeaderText="Modified by" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:ImageButton ID="imb_Blog_Posts" runat="server" ImageUrl="~/System/Design/ico/Common/posts.gif" AlternateText="View posts" ToolTip="View posts" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_Blog_Posts_Click" />
                    <asp:ImageButton ID="imb_Blog_Edit" runat="server" ImageUrl="~/System/Design/ico/Common/edit.gif" AlternateText="Edit" ToolTip="Edit" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_Blog_Edit_Click" />
                    <asp:ImageButton ID="imb_Blog_Delete" runat="server" ImageUrl="~/System/Design/ico/Common/delete.gif" AlternateText="Delete" ToolTip="Delete" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_Blog_Delete_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <asp:Panel ID="pan_Blog_AddOrEdit" runat="server" Visible="false" CssClass="popup">
        <div class="popup_title">
            <asp:Label ID="lab_Blog_AddOrEdit_Title" runat="server" />
            <asp:ImageButton ID="imb_Blog_AddOrEdit_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_Blog_AddOrEdit_Close_Click" />
        </div>
        <ucc:SinglelineText ID="ucc_Blog_AddOrEdit_Name" runat="server" Title="Name" />
        <ucc:MultilineText ID="ucc_Blog_AddOrEdit_Description" runat="server" Title="Description" IsReq="false" />
        <div class="field">
            <asp:Label ID="lab_Blog_AddOrEdit_Categories" runat="server" AssociatedControlID="lsb_Blog_AddOrEdit_Categories_Value" CssClass="field_title" Text="Categories" />
            <asp:ListBox ID="lsb_Blog_AddOrEdit_Categories_Value" runat="server" Rows="5" CssClass="field_value" />
            <asp:LinkButton ID="lib_Blog_AddOrEdit_Categories_Add" runat="server" Text="Add" CausesValidation="false" OnClick="lib_Blog_AddOrEdit_Categories_Add_Click" />
            <asp:LinkButton ID="lib_Blog_AddOrEdit_Categories_Edit" runat="server" Text="Edit" CausesValidation="false" OnClick="lib_Blog_AddOrEdit_Categories_Edit_Click" />
            <asp:LinkButton ID="lib_Blog_AddOrEdit_Categories_Delete" runat="server" Text="Delete" CausesValidation="false" OnClick="lib_Blog_AddOrEdit_Categories_Delete_Click" />
            <asp:Panel ID="pan_Blog_AddOrEdit_Categories_AddOrEdit" runat="server" Visible="false">
                <asp:TextBox ID="tb_Blog_AddOrEdit_Categories_AddOrEdit_Value" runat="server" />
                <asp:LinkButton ID="lib_Blog_AddOrEdit_Categories_AddOrEdit_Ok" runat="server" Text="OK" CausesValidation="false" OnClick="lib_Blog_AddOrEdit_Categories_AddOrEdit_Ok_Click" />
                <asp:LinkButton ID="lib_Blog_AddOrEdit_Categories_AddOrEdit_Cancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="lib_Blog_AddOrEdit_Categories_AddOrEdit_Cancel_Click" />
            </asp:Panel>
        </div>
        <asp:LinkButton ID="lib_Blog_AddOrEdit_Ok" runat="server" OnClick="lib_Blog_AddOrEdit_Ok_Click" />
    </asp:Panel>

    <asp:Panel ID="pan_Blog_Delete" runat="server" Visible="false" CssClass="popup">
        <div class="popup_title">
            Confirm deleting
            <asp:ImageButton ID="imb_Blog_Delete_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_Blog_Delete_Close_Click" />
        </div>
        Delete the selected blog?
        <asp:LinkButton ID="lib_Blog_Delete_Ok" runat="server" Text="Delete" CausesValidation="false" OnClick="lib_Blog_Delete_Ok_Click" />
    </asp:Panel>

    <asp:Panel ID="pan_BlogPost_Title" runat="server" Visible="false">
        <div class="toolbar">
            <asp:Label ID="lab_BlogPost_Title" runat="server" />
            <asp:ImageButton ID="imb_BlogPost_Add" runat="server" ImageUrl="~/System/Design/ico/Common/add.gif" AlternateText="Create new post" ToolTip="Create new post" CausesValidation="false" OnClick="imb_BlogPost_Add_Click" />
        </div>
        <asp:GridView ID="gv_BlogPost" runat="server" AutoGenerateColumns="false" CssClass="grid">
            <Columns>
                <asp:BoundField DataField="Title" HeaderText="Title" />
                <asp:BoundField DataField="Description" HeaderText="Description" />
                <asp:BoundField DataField="Created" HeaderText="Created" />
                <asp:BoundField DataField="CreatedBy" HeaderText="Created by" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:ImageButton ID="imb_BlogPost_Edit" runat="server" ImageUrl="~/System/Design/ico/Common/edit.gif" AlternateText="Edit" ToolTip="Edit" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_BlogPost_Edit_Click" />
                        <asp:ImageButton ID="imb_BlogPost_Delete" runat="server" ImageUrl="~/System/Design/ico/Common/delete.gif" AlternateText="Delete" ToolTip="Delete" CausesValidation="false" CommandArgument='<%# Eval("ID") %>' OnClick="imb_BlogPost_Delete_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>

    <asp:Panel ID="pan_BlogPost_AddOrEdit" runat="server" Visible="false" CssClass="popup">
        <div class="popup_title">
            <asp:Label ID="lab_BlogPost_AddOrEdit_Title" runat="server" />
            <asp:ImageButton ID="imb_BlogPost_AddOrEdit_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_BlogPost_AddOrEdit_Close_Click" />
        </div>
        <asp:HiddenField ID="hf_BlogPost_AddOrEdit_Id" runat="server" />
        <div class="field">
            <asp:Label ID="lab_BlogPost_AddOrEdit_Category" runat="server" AssociatedControlID="ddl_BlogPost_AddOrEdit_Cateogry_Value" CssClass="field_title" Text="Category" />
            <asp:DropDownList ID="ddl_BlogPost_AddOrEdit_Cateogry_Value" runat="server" CssClass="field_value" />
        </div>
        <ucc:SinglelineText ID="ucc_BlogPost_AddOrEdit_Title" runat="server" Title="Title" />
        <ucc:MultilineText ID="ucc_BlogPost_AddOrEdit_Description" runat="server" Title="Description" IsReq="false" />
        <ucc:RichText ID="ucc_BlogPost_AddOrEdit_Text" runat="server" Title="Text" />
        <asp:LinkButton ID="lib_BlogPost_AddOrEdit_Ok" runat="server" OnClick="lib_BlogPost_AddOrEdit_Ok_Click" />
    </asp:Panel>

    <asp:Panel ID="pan_BlogPost_Delete" runat="server" Visible="false" CssClass="popup">
        <div class="popup_title">
            Confirm deleting
            <asp:ImageButton ID="imb_BlogPost_Delete_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_BlogPost_Delete_Close_Click" />
        </div>
        <asp:HiddenField ID="hf_BlogPost_Delete_Id" runat="server" />
        Delete the selected post?
        <asp:LinkButton ID="lib_BlogPost_Delete_Ok" runat="server" Text="Delete" CausesValidation="false" OnClick="lib_BlogPost_Delete_Ok_Click" />
    </asp:Panel>
</asp:Content>
