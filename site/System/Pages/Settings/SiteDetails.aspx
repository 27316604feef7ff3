<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Settings_SiteDetails" Title="Site details" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MultilineText.ascx" TagName="MultilineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/FilteredText.ascx" TagName="FilteredText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/Boolean.ascx" TagName="Boolean" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Left" runat="server">
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/SiteDetails.aspx" Text="Site details" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/WelcomePage.aspx" Text="Welcome page" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Email.aspx" Text="Mail settings" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Extensions.aspx" Text="Extensions" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/SiteDetails.png" />
    <asp:Label ID="lab_Title" runat="server" Text="Site details" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <ucc:SinglelineText ID="ucc_Site_Title" runat="server" Title="Site title" />
    <ucc:Boolean ID="ucc_Site_GenerateMeta" runat="server" Title="Generate meta tags" />
    <ucc:MultilineText ID="ucc_Site_Descritpion" runat="server" Title="Description" IsReq="false" />
    <ucc:MultilineText ID="ucc_Site_Keywords" runat="server" Title="Keywords" IsReq="false" />
    <ucc:FilteredText ID="ucc_Site_ReVisit" runat="server" Title="Revisit after (days)" ValueMaxLength="4" />
    <div class="field">
        <asp:Label ID="lb_Site_RobotToDo_Title" runat="server" AssociatedControlID="ddl_Site_RobotToDo_Value" CssClass="field_title" Text="Robots" />
        <asp:DropDownList ID="ddl_Site_RobotToDo_Value" runat="server" CssClass="field_value">
            <asp:ListItem Value="index, follow" Text="Index and follow links" />
            <asp:ListItem Value="noindex, follow" Text="Do not index, follow links" />
            <asp:ListItem Value="index, nofollow" Text="Index, do not follow links" />
            <asp:ListItem Value="noindex, nofollow" Text="Do not index, do not follow links" />
        </asp:DropDownList>
    </div>
    <ucc:SinglelineText ID="ucc_Site_Author" runat="server" Title="Author" IsReq="false" />
    <ucc:SinglelineText ID="ucc_Site_Copyrights" runat="server" Title="Copyrights" IsReq="false" />
    <asp:LinkButton ID="lib_SaveSiteDetails" runat="server" Text="Save" OnClick="lib_SaveSiteDetails_Click" />
    <ucc:MessageText ID="ucc_Message" runat="server" />
</asp:Content>
