<%@ Page Language="C#" MasterPageFile="~/System/system.master" Inherits="System_Pages_Settings_Email" Title="Mail settings" %>
<%@ Register Src="~/System/Controls/FieldTemplates/SinglelineText.ascx" TagName="SinglelineText" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/EmailAddress.ascx" TagName="EmailAddress" TagPrefix="ucc" %>
<%@ Register Src="~/System/Controls/FieldTemplates/MessageText.ascx" TagName="MessageText" TagPrefix="ucc" %>
<asp:Content ContentPlaceHolderID="alleZa_Left" runat="server">
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/SiteDetails.aspx" Text="Site details" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/WelcomePage.aspx" Text="Welcome page" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Email.aspx" Text="Mail settings" />
    <asp:HyperLink runat="server" NavigateUrl="~/System/Pages/Settings/Extensions.aspx" Text="Extensions" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Title" runat="server">
    <asp:Image ID="img_Title" runat="server" ImageUrl="~/System/Design/ico/Navigation/Email.png" />
    <asp:Label ID="lab_Title" runat="server" Text="Mail settings" />
</asp:Content>
<asp:Content ContentPlaceHolderID="alleZa_Main" runat="server">
    <ucc:SinglelineText ID="ucc_SMTP_Host" runat="server" Title="SMTP server" />
    <ucc:EmailAddress ID="ucc_SMTP_From" runat="server" Title="Sender address" />
    <ucc:SinglelineText ID="ucc_SMTP_Username" runat="server" Title="Username" IsReq="false" />
    <ucc:SinglelineText ID="ucc_SMTP_Password" runat="server" Title="Password" IsReq="false" />
    <asp:LinkButton ID="lib_Save" runat="server" Text="Save" OnClick="lib_Save_Click" />
    <ucc:MessageText ID="ucc_Message" runat="server" />
</asp:Content>
