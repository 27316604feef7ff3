public partial class System_Controls_Common_FileManagerTreeView
{
    protected System.Web.UI.WebControls.TreeView FileManager_TreeView;
    protected System.Web.UI.WebControls.Label lb_SelectedVirtualPath;
}
