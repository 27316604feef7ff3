<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_HyperLink" %>
<%@ Register Src="~/System/Controls/Common/FileManagerTreeView.ascx" TagName="FileManagerTreeView" TagPrefix="ucc" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" AssociatedControlID="tb_Value" CssClass="field_title" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:TextBox ID="tb_Value" runat="server" CssClass="field_value" />
            <asp:LinkButton ID="libSelectPath" runat="server" CausesValidation="false" OnClick="libSelectPath_Click" Text="Select path" />
            <asp:RequiredFieldValidator ID="rfv" runat="server" ControlToValidate="tb_Value" Display="Dynamic" Text="Required" />
            <asp:Panel ID="pan_FileManager" runat="server" Visible="false" CssClass="popup">
                <ucc:FileManagerTreeView ID="FileManager" runat="server" RootPath="~/Web" ShowFiles="true" />
                <asp:LinkButton ID="lib_OK" runat="server" CausesValidation="false" OnClick="lib_OK_Click" Text="OK" />
                <asp:LinkButton ID="lib_Cancel" runat="server" CausesValidation="false" OnClick="lib_Cancel_Click" Text="Cancel" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
