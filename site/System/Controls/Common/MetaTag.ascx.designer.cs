public partial class System_Controls_Common_MetaTag
{
    protected System.Web.UI.WebControls.Literal lit_MetaTags;
}
