/*
 * Shows a folder tree that fills itself one level at a time. On the first request Page_Load adds a
 * single expanded root node whose text and value are RootPath. Each time a node is selected, its
 * ValuePath goes into the label, its children are cleared, and they are rebuilt from
 * FileManager.GetAllContent for that path. Directories are always added. Files are added only when
 * ShowFiles is true and FileFilter is empty or equals the row's file type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelroMex.Business.Logic;

public partial class System_Controls_Common_FileManagerTreeView : System.Web.UI.UserControl
{
    #region Public Properties

    private string _RootPath;
    public string RootPath
    {
        get { return _RootPath; }
        set { _RootPath = value; }
    }
    private bool _ShowFiles;
    public bool ShowFiles
    {
        get { return _ShowFiles; }
        set { _ShowFiles = value; }
    }
    private string _FileFilter="";
    public string FileFilter
    {
        get { return _FileFilter; }
        set { _FileFilter = value; }
    }
    private string _SelectedVirtualPath="";
    public string SelectedVirtualPath
    {
        get
        {
            // Before any node is selected, the stored value is returned. After that, ValuePath
            // joins each ancestor's value with the tree's path separator, so RootPath "~/Docs"
            // with a child "Reports" gives "~/Docs/Reports".
            if (FileManager_TreeView.SelectedNode == null)
            {
                return _SelectedVirtualPath;
            }
            else
            {
                return FileManager_TreeView.SelectedNode.ValuePath;
            }

        }
        set { _SelectedVirtualPath = value; }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            lb_SelectedVirtualPath.Text = "";
            // The root's value is RootPath, so every descendant's ValuePath begins with it.
            // RootPath therefore has to be set before the first load.
            TreeNode Root = new TreeNode(_RootPath,_RootPath,"~/System/Design/ico/Common/folder.gif");
            Root.Expanded = true;
            FileManager_TreeView.Nodes.Add(Root);
        }
    }

    private void BindTreeToDirectory(string dirPath,TreeNode parentNode)
    {
        DataTable objDataTable = FileManager.GetAllContent(dirPath);
        
        // Columns are read by position, so this breaks if the order of the columns returned by
        // GetAllContent changes.
        for (int i = 0; i < objDataTable.Rows.Count; i++)
        {
            string imagepath = objDataTable.Rows[i].ItemArray[1].ToString();
            string TextPath = objDataTable.Rows[i].ItemArray[2].ToString();
            string FileType = objDataTable.Rows[i].ItemArray[4].ToString();
            string ObjectType = objDataTable.Rows[i].ItemArray[5].ToString();

            TreeNode tNode = new TreeNode(TextPath,TextPath, imagepath);


            if (ObjectType == FileManager.ObjectType.DirectoryInfo.ToString())
            {
                parentNode.ChildNodes.Add(tNode);
            }
            else if (ObjectType == FileManager.ObjectType.FileInfo.ToString() && _ShowFiles)
            {
                // An empty filter shows every file. Otherwise a file is shown only when column 4
                // equals the filter exactly, with case counted.
                if (_FileFilter == "")
                {
                    parentNode.ChildNodes.Add(tNode);
                }
                else if (_FileFilter == FileType)
                {
                    parentNode.ChildNodes.Add(tNode);
                }


            }
        }

        parentNode.Expand();
    }
    protected void FileManager_TreeView_SelectedNodeChanged(object sender, EventArgs e)
    {
        lb_SelectedVirtualPath.Text = FileManager_TreeView.SelectedNode.ValuePath.ToString();
        TreeNode selectedNode = FileManager_TreeView.SelectedNode;

        // Clearing first keeps children from being duplicated when the same node is selected
        // again.
        selectedNode.ChildNodes.Clear();

        BindTreeToDirectory(lb_SelectedVirtualPath.Text, selectedNode);
    }
}
