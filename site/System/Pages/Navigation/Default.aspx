<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Navigation_Default" Title="Site map" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/HyperLink.ascx" TagName="HyperLink" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    Site map
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <div class="toolbar">
        <asp:ImageButton ID="imb_AddRoot" runat="server" CausesValidation="false" OnClick="imb_AddRoot_Click" ImageUrl="~/System/Design/ico/Common/add.png" AlternateText="Add top-level node" ToolTip="Add top-level node" />
        <asp:ImageButton ID="imb_Add" runat="server" Visible="false" CausesValidation="false" OnClick="imb_Add_Click" ImageUrl="~/System/Design/ico/Common/add_child.png" AlternateText="Add child node" ToolTip="Add child node" />
        <asp:ImageButton ID="imb_Edit" runat="server" Visible="false" CausesValidation="false" OnClick="imb_Edit_Click" ImageUrl="~/System/Design/ico/Common/edit.png" AlternateText="Edit node" ToolTip="Edit node" />
        <asp:ImageButton ID="imb_Delete" runat="server" Visible="false" CausesValidation="false" OnClick="imb_Delete_Click" ImageUrl="~/System/Design/ico/Common/delete.png" AlternateText="Delete node" ToolTip="Delete node" />
    </div>
    <asp:XmlDataSource ID="xds_SiteMap" runat="server" DataFile="~/System/Config/SiteMap.xml" XPath="/SiteMap/SiteMapNode" EnableCaching="false" />
    <asp:TreeView ID="tv_SiteMap" runat="server" DataSourceID="xds_SiteMap" ExpandDepth="-1" OnSelectedNodeChanged="tv_SiteMap_SelectedNodeChanged">
        <DataBindings>
            <asp:TreeNodeBinding DataMember="SiteMapNode" TextField="Title" ValueField="Guid" ToolTipField="Description" />
        </DataBindings>
    </asp:TreeView>
    <asp:Panel ID="pan_AddOrEdit" runat="server" Visible="false" CssClass="popup">
        <div class="popup_title">
            <asp:Label ID="lab_AddOrEdit_Title" runat="server" />
            <asp:ImageButton ID="imb_AddOrEdit_Close" runat="server" CausesValidation="false" OnClick="imb_AddOrEdit_Close_Click" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" />
        </div>
        <ucc:SinglelineText ID="ucc_AddOrEdit_Text" runat="server" Title="Text" />
        <ucc:HyperLink ID="ucc_AddOrEdit_Link" runat="server" Title="Link" IsReq="false" />
        <ucc:SinglelineText ID="ucc_AddOrEdit_ToolTip" runat="server" Title="Tooltip" IsReq="false" />
        <div class="field">
            <asp:Label ID="lab_AddOrEdit_Target_Title" runat="server" AssociatedControlID="ddl_AddOrEdit_Target_Value" CssClass="field_title" Text="Target" />
            <asp:DropDownList ID="ddl_AddOrEdit_Target_Value" runat="server" CssClass="field_value">
                <asp:ListItem Value="_self" Text="Same window" />
                <asp:ListItem Value="_blank" Text="New window" />
                <asp:ListItem Value="_parent" Text="Parent frame" />
                <asp:ListItem Value="_top" Text="Whole window" />
            </asp:DropDownList>
        </div>
        <ucc:SinglelineText ID="ucc_AddOrEdit_ImagePath" runat="server" Title="Image path" IsReq="false" />
        <asp:LinkButton ID="lib_AddOrEdit_Ok" runat="server" OnClick="lib_AddOrEdit_Ok_Click" />
    </asp:Panel>
    <asp:Panel ID="pan_Delete" runat="server" Visible="false" CssClass="popup">
        <div class="popup_title">
            Delete
            <asp:ImageButton ID="imb_Delete_Close" runat="server" CausesValidation="false" OnClick="imb_Delete_Close_Click" ImageUrl="~/System/Design/ico/Common/close.png" AlternateText="Close" />
        </div>
        Delete the selected node and all nodes under it?
        <asp:LinkButton ID="lib_Delete_Ok" runat="server" CausesValidation="false" OnClick="lib_Delete_Ok_Click" Text="Delete" />
    </asp:Panel>
</asp:Content>
