/*
 * A form field for a path or address: a label, a text box and an optional required-field
 * validator, with a file-tree picker in a panel that is hidden until asked for. The public
 * properties read and write the child controls directly, so they hold no state of their own.
 * Clicking the select link shows the panel. OK copies the tree's selected virtual path into the
 * text box and hides the panel, and Cancel hides it without changing the value.
 */
#region using directives

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

#endregion

public class System_Controls_FieldTemplates_HyperLink : System.Web.UI.UserControl
{
    #region Controls
    protected Label lb_Title;
    protected TextBox tb_Value;
    protected LinkButton libSelectPath;
    /// <summary>
    /// The validator checks the text box only while IsReq has set it enabled.
    /// </summary>
    protected RequiredFieldValidator rfv;
    /// <summary>
    /// RootPath, ShowFiles and FileFilter are passed straight through to this tree, so setting them
    /// configures what the picker lists.
    /// </summary>
    protected System_Controls_Common_FileManagerTreeView FileManager;
    protected LinkButton lib_OK;
    protected LinkButton lib_Cancel;
    /// <summary>
    /// This panel's visibility is the only open or closed state the picker has.
    /// </summary>
    protected Panel pan_FileManager;
    protected UpdatePanel UpdatePanel1;
    #endregion

    #region Propertys
    /// <summary>
    /// 路径或地址
    /// </summary>
    public string Value { get { return tb_Value.Text; } set { tb_Value.Text = value.ToString(); } }
    /// <summary>
    /// 属性名
    /// </summary>
    public string Title { get { return lb_Title.Text; } set { lb_Title.Text = value; } }
    /// <summary>
    /// 是否必填
    /// </summary>
    public  bool IsReq { get { return rfv.Enabled; } set { rfv.Enabled = value; } }
    /// <summary>
    /// 选择文件的路径
    /// </summary>
    public  string RootPath { get { return FileManager.RootPath; } set { FileManager.RootPath = value; } }
    /// <summary>
    /// 是否选择文件
    /// </summary>
    public bool ShowFiles { get { return FileManager.ShowFiles; } set { FileManager.ShowFiles = value; } }
    /// <summary>
    /// 选择文件的类型
    /// </summary>
    public string FileFilter { get { return FileManager.FileFilter; } set { FileManager.FileFilter = value; } }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {        
        

    }


    /// <summary>
    /// 打开文件管理窗口
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void libSelectPath_Click(object sender, EventArgs e)
    {
        pan_FileManager.Visible = true;
    }

    /// <summary>
    /// 选择文件的项并返回
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lib_OK_Click(object sender, EventArgs e)
    {
        // The Value setter calls ToString on the path, so a null SelectedVirtualPath throws here.
        Value = FileManager.SelectedVirtualPath;
        tb_Value.Text = Value.ToString();
        pan_FileManager.Visible = false;


    }
    /// <summary>
    /// 取消选择关闭窗口
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lib_Cancel_Click(object sender, EventArgs e)
    {
        // The text box keeps whatever value it had before the picker was opened.
        pan_FileManager.Visible = false;
    }
}
