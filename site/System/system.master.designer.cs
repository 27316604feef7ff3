using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class System_System
{
    protected ContentPlaceHolder head;
    protected ScriptManager sm_Main;
    protected HyperLink hl_Feedback;
    protected HyperLink hl_Support;
    protected HyperLink hl_MyAccount;
    protected HyperLink hl_SideNav_Home;
    protected HyperLink hl_SideNav_Content;
    protected HyperLink hl_SideNav_HelpAndSupport;
    protected HyperLink hl_SideNav_MyAccount;
    protected HyperLink hl_SideNav_Navigation;
    protected HyperLink hl_SideNav_Security;
    protected HyperLink hl_SideNav_Settings;
    protected ContentPlaceHolder alleZa_Left;
    protected ContentPlaceHolder alleZa_Title;
    protected ContentPlaceHolder alleZa_Main;
    protected UpdateProgress up_Progress;
    protected HtmlForm form1;
}
