<%@ Control Language="C#" %>
<%@ Register Assembly="TelroMex.WebParts" Namespace="TelroMex.WebParts.Blog" TagPrefix="uccwpBlog" %>
<%@ Register Assembly="TelroMex.WebParts" Namespace="TelroMex.WebParts.Data" TagPrefix="uccwpData" %>
<%@ Register Assembly="TelroMex.WebParts" Namespace="TelroMex.WebParts.Login" TagPrefix="uccwpLogin" %>
<%@ Register Assembly="TelroMex.WebParts" Namespace="TelroMex.WebParts.Multimedia" TagPrefix="uccwpMultimedia" %>
<%@ Register Assembly="TelroMex.WebParts" Namespace="TelroMex.WebParts.Navigation" TagPrefix="uccwpNavigation" %>
<%@ Register Assembly="TelroMex.WebParts" Namespace="TelroMex.WebParts.Standard" TagPrefix="uccwpStandard" %>
<asp:CatalogZone ID="cz" runat="server" HeaderText="Catalog">
    <ZoneTemplate>
        <asp:DeclarativeCatalogPart ID="dcp_Blog" runat="server" Title="Blog">
            <WebPartsTemplate>
                <uccwpBlog:PostsWP ID="PostsWP" runat="server" Title="Posts" />
                <uccwpBlog:PostWP ID="PostWP" runat="server" Title="Post" />
                <uccwpBlog:CategoriesWP ID="CategoriesWP" runat="server" Title="Categories" />
                <uccwpBlog:ArchivesWP ID="ArchivesWP" runat="server" Title="Archives" />
                <uccwpBlog:CommentsWP ID="CommentsWP" runat="server" Title="Comments" />
            </WebPartsTemplate>
        </asp:DeclarativeCatalogPart>
        <asp:DeclarativeCatalogPart ID="dcp_Navigation" runat="server" Title="Navigation">
            <WebPartsTemplate>
                <uccwpNavigation:MenuWP ID="MenuWP" runat="server" Title="Menu" />
                <uccwpNavigation:TreeViewWP ID="TreeViewWP" runat="server" Title="Tree view" />
                <uccwpNavigation:QuickLinksWP ID="QuickLinksWP" runat="server" Title="Quick links" />
            </WebPartsTemplate>
        </asp:DeclarativeCatalogPart>
        <asp:DeclarativeCatalogPart ID="dcp_Login" runat="server" Title="Login">
            <WebPartsTemplate>
                <uccwpLogin:LoginWP ID="LoginWP" runat="server" Title="Login" />
                <uccwpLogin:LoginNameWP ID="LoginNameWP" runat="server" Title="Login name" />
                <uccwpLogin:LoginStatusWP ID="LoginStatusWP" runat="server" Title="Login status" />
                <uccwpLogin:ChangePasswordWP ID="ChangePasswordWP" runat="server" Title="Change password" />
                <uccwpLogin:PasswordRecoveryWP ID="PasswordRecoveryWP" runat="server" Title="Password recovery" />
            </WebPartsTemplate>
        </asp:DeclarativeCatalogPart>
        <asp:DeclarativeCatalogPart ID="dcp_Multimedia" runat="server" Title="Multimedia">
            <WebPartsTemplate>
                <uccwpMultimedia:ImageGalleryWP ID="ImageGalleryWP" runat="server" Title="Image gallery" />
                <uccwpMultimedia:ImageRotatorWP ID="ImageRotatorWP" runat="server" Title="Image rotator" />
                <uccwpMultimedia:VideoGalleryWP ID="VideoGalleryWP" runat="server" Title="Video gallery" />
                <uccwpMultimedia:VideoPlayerWP ID="VideoPlayerWP" runat="server" Title="Video player" />
            </WebPartsTemplate>
        </asp:DeclarativeCatalogPart>
        <asp:DeclarativeCatalogPart ID="dcp_Standard" runat="server" Title="Standard">
            <WebPartsTemplate>
                <uccwpStandard:CalendarWP ID="CalendarWP" runat="server" Title="Calendar" />
                <uccwpStandard:HtmlEditorWP ID="HtmlEditorWP" runat="server" Title="HTML" />
                <uccwpStandard:ImageWP ID="ImageWP" runat="server" Title="Image" />
                <uccwpStandard:PageViewWP ID="PageViewWP" runat="server" Title="Page view" />
                <uccwpStandard:XmlWP ID="XmlWP" runat="server" Title="XML" />
            </WebPartsTemplate>
        </asp:DeclarativeCatalogPart>
        <asp:DeclarativeCatalogPart ID="dcp_Data" runat="server" Title="Data">
            <WebPartsTemplate>
                <uccwpData:GridViewWP ID="GridViewWP" runat="server" Title="Grid view" />
                <uccwpData:FormViewWP ID="FormViewWP" runat="server" Title="Form view" />
                <uccwpData:DetailsViewWP ID="DetailsViewWP" runat="server" Title="Details view" />
            </WebPartsTemplate>
        </asp:DeclarativeCatalogPart>
    </ZoneTemplate>
</asp:CatalogZone>
