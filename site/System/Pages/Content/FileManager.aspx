<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Content_FileManager" Title="File manager" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/Boolean.ascx" TagName="Boolean" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/HyperLink.ascx" TagName="HyperLink" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/Common/MessageBox.ascx" TagName="MessageBox" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/Common/FileManagerTreeView.ascx" TagName="FileManagerTreeView" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    File manager
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <asp:UpdatePanel ID="up_Content" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <div class="toolbar">
                <asp:ImageButton ID="imb_GoUp" runat="server" ImageUrl="~/System/Design/ico/Common/up.gif" AlternateText="Up" ToolTip="Up" CausesValidation="false" OnClick="imb_GoUp_Click" />
                <asp:ImageButton ID="imb_NewFolder" runat="server" ImageUrl="~/System/Design/ico/Common/newfolder.gif" AlternateText="Create new folder" ToolTip="Create new folder" CausesValidation="false" OnClick="imb_NewFolder_Click" />
                <asp:ImageButton ID="imb_NewFile" runat="server" ImageUrl="~/System/Design/ico/Common/newfile.gif" AlternateText="New file" ToolTip="New file" CausesValidation="false" OnClick="imb_NewFile_Click" />
                <asp:ImageButton ID="imb_Copy" runat="server" ImageUrl="~/System/Design/ico/Common/copy.gif" AlternateText="Copy" ToolTip="Copy" CausesValidation="false" OnClick="imb_Copy_Click" />
                <asp:ImageButton ID="imb_Move" runat="server" ImageUrl="~/System/Design/ico/Common/move.gif" AlternateText="Move" ToolTip="Move" CausesValidation="false" OnClick="imb_Move_Click" />
                <asp:ImageButton ID="imb_Delete" runat="server" ImageUrl="~/System/Design/ico/Common/delete.gif" AlternateText="Delete" ToolTip="Delete" CausesValidation="false" OnClick="imb_Delete_Click" />
                <asp:Label ID="lab_SelectedPath" runat="server" CssClass="selected_path" />
            </div>

            <ucc:MessageBox ID="ucc_MessageBox" runat="server" Visible="false" />

            <asp:Panel ID="pan_NewFolder" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    Create new folder
                    <asp:ImageButton ID="imb_NewFolder_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_NewFolder_Close_Click" />
                </div>
                <ucc:SinglelineText ID="ucc_NewFolder_Name" runat="server" Title="Name" />
                <asp:LinkButton ID="lib_NewFolder_Create" runat="server" Text="Create" OnClick="lib_NewFolder_Create_Click" />
            </asp:Panel>

            <asp:Panel ID="pan_NewFile" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    New file
                    <asp:ImageButton ID="imb_NewFile_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_NewFile_Close_Click" />
                </div>
                <asp:HiddenField ID="hf_NewFile_ExtType" runat="server" />
                <asp:HiddenField ID="hf_NewFile_Ext" runat="server" />
                <asp:Panel ID="pan_NewFile_Ext" runat="server" Visible="false">
                    <asp:DataList ID="DataList_NewFile" runat="server" RepeatColumns="4" OnItemCommand="DataList_NewFile_ItemCommand">
                        <SelectedItemStyle CssClass="selected" />
                        <ItemTemplate>
                            <asp:LinkButton ID="lib_Select" runat="server" CommandName="Select" CausesValidation="false">
                                <asp:Image ID="img_BigIcon" runat="server" ImageUrl='<%# Eval("BigIconUrl") %>' />
                                <%# Eval("Name") %> (.<asp:Label ID="lb_Ext" runat="server" Text='<%# Eval("Ext") %>' />)
                            </asp:LinkButton>
                            <asp:Label ID="lb_ExtType" runat="server" Text='<%# Eval("ExtType") %>' Visible="false" />
                        </ItemTemplate>
                    </asp:DataList>
                    <asp:LinkButton ID="lib_NewFile_Next" runat="server" Text="Next" Visible="false" CausesValidation="false" OnClick="lib_NewFile_Next_Click" />
                </asp:Panel>
                <asp:Panel ID="pan_NewFile_Info" runat="server" Visible="false">
                    <ucc:SinglelineText ID="ucc_NewFile_Name" runat="server" Title="Name" />
                    <ucc:SinglelineText ID="ucc_NewFile_PageTitle" runat="server" Title="Page title" Visible="false" />
                    <asp:Panel ID="pan_NewFile_UseMasterPage" runat="server" Visible="false" CssClass="field">
                        <asp:Label ID="lab_NewFile_UseMasterPage" runat="server" AssociatedControlID="cb_NewFile_UseMasterPage_Value" CssClass="field_title" Text="Use master page" />
                        <asp:CheckBox ID="cb_NewFile_UseMasterPage_Value" runat="server" AutoPostBack="true" CausesValidation="false" OnCheckedChanged="cb_NewFile_UseMasterPage_Value_CheckedChanged" />
                    </asp:Panel>
                    <ucc:HyperLink ID="ucc_NewFile_MasterPagePath" runat="server" Visible="false" />
                    <ucc:Boolean ID="ucc_NewFile_UseWpZone" runat="server" Title="Use web part zone" Visible="false" />
                    <ucc:Boolean ID="ucc_NewFile_UseNavigation" runat="server" Title="Use navigation" Visible="false" />
                    <asp:LinkButton ID="lib_NewFile_Create" runat="server" Text="Create" Visible="false" OnClick="lib_NewFile_Create_Click" />
                </asp:Panel>
            </asp:Panel>

            <asp:Panel ID="pan_CopyOrMove" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    <asp:Label ID="lab_CopyOrMove_Title" runat="server" />
                    <asp:ImageButton ID="imb_CopyOrMove_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_CopyOrMove_Close_Click" />
                </div>
                <ucc:FileManagerTreeView ID="ucc_FileManager_TreeView" runat="server" RootPath="~/Web" />
                <ucc:Boolean ID="ucc_CopyOrMove_Overwrite" runat="server" Title="Overwrite existing content" />
                <asp:Label ID="lab_CopyOrMove_MessageText" runat="server" />
                <asp:LinkButton ID="lib_CopyOrMove_DoAction" runat="server" CausesValidation="false" OnClick="lib_CopyOrMove_DoAction_Click" />
                <asp:LinkButton ID="lib_CopyOrMove_ShowDetails" runat="server" Text="Show details" Visible="false" CausesValidation="false" OnClick="lib_CopyOrMove_ShowDetails_Click" />
            </asp:Panel>

            <asp:Panel ID="pan_Result" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    Result
                    <asp:ImageButton ID="imb_Result_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Close" CausesValidation="false" OnClick="imb_Result_Close_Click" />
                </div>
                <asp:GridView ID="gw_Result" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:CheckBoxField DataField="Status" HeaderText="Status" />
                        <asp:BoundField DataField="FileName" HeaderText="Name" />
                        <asp:BoundField DataField="Message" HeaderText="Result" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>

            <asp:Panel ID="pan_Delete" runat="server" Visible="false" CssClass="popup">
                <div class="popup_title">
                    Confirm deleting
                    <asp:ImageButton ID="imb_Delete_Close" runat="server" ImageUrl="~/System/Design/ico/Common/close.gif" AlternateText="Cancel" CausesValidation="false" OnClick="imb_Delete_Close_Click" />
                </div>
                Delete the selected files and folders?
                <asp:LinkButton ID="lib_Delete_Ok" runat="server" Text="Delete" CausesValidation="false" OnClick="lib_Delete_Ok_Click" />
            </asp:Panel>

            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" CssClass="grid">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:CheckBox ID="cb_SelectedRow" runat="server" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Name">
                        <ItemTemplate>
                            <asp:Image ID="img_Icon" runat="server" ImageUrl='<%# Eval("IconPath") %>' />
                            <asp:LinkButton ID="lib_Name" runat="server" Text='<%# Eval("Name") %>' CommandArgument='<%# Eval("Name") %>'
                                Enabled='<%# Eval("Type").ToString() == "DirectoryInfo" %>' CausesValidation="false" OnClick="lib_Name_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Type">
                        <ItemTemplate>
                            <asp:Label ID="lab_Type" runat="server" Text='<%# Eval("Type") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="Extension" HeaderText="Extension" />
                    <asp:BoundField DataField="Lenght" HeaderText="Size" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:HyperLink ID="hl_ViewAsPage" runat="server" Text="View in browser" Target="_blank" NavigateUrl='<%# Eval("ViewAsPagePath") %>' Visible='<%# Eval("ViewAsPage") %>' />
                            <asp:HyperLink ID="hl_ViewAsCode" runat="server" Text="View as code" NavigateUrl="#" onclick='<%# Eval("ViewAsCodePath") + "return false;" %>' Visible='<%# Eval("ViewAsCode") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
        <%-- Mono drops a nested panel's output when its parent is not refreshed: the master page picker's
             postbacks refresh this panel too. --%>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="ucc_NewFile_MasterPagePath$libSelectPath" />
            <asp:AsyncPostBackTrigger ControlID="ucc_NewFile_MasterPagePath$FileManager$FileManager_TreeView" />
            <asp:AsyncPostBackTrigger ControlID="ucc_NewFile_MasterPagePath$lib_OK" />
            <asp:AsyncPostBackTrigger ControlID="ucc_NewFile_MasterPagePath$lib_Cancel" />
        </Triggers>
    </asp:UpdatePanel>

    <div class="upload">
        Upload
        <asp:HiddenField ID="hf_UploadExtList" runat="server" />
        <ajaxToolkit:AsyncFileUpload ID="afu_Upload" runat="server" OnUploadedComplete="afu_Upload_UploadedComplete" />
        <asp:ImageButton ID="imb_Upload_Close" runat="server" ImageUrl="~/System/Design/ico/Common/refresh.gif" AlternateText="Refresh" ToolTip="Refresh" CausesValidation="false" OnClick="imb_Upload_Close_Click" />
    </div>
</asp:Content>
