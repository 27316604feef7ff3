using System.Web.UI;
using System.Web.UI.WebControls;

public partial class System_Pages_Content_FileManager
{
    protected UpdatePanel up_Content;
    protected Label lab_SelectedPath;
    protected ImageButton imb_GoUp;
    protected GridView GridView1;
    protected HiddenField hf_UploadExtList;
    protected System_Controls_Common_MessageBox ucc_MessageBox;
    protected Panel pan_NewFolder;
    protected System_Controls_FieldTemplates_SinglelineText ucc_NewFolder_Name;
    protected Panel pan_CopyOrMove;
    protected Label lab_CopyOrMove_Title;
    protected System_Controls_Common_FileManagerTreeView ucc_FileManager_TreeView;
    protected System_Controls_FieldTemplates_Boolean ucc_CopyOrMove_Overwrite;
    protected Label lab_CopyOrMove_MessageText;
    protected LinkButton lib_CopyOrMove_DoAction;
    protected LinkButton lib_CopyOrMove_ShowDetails;
    protected Panel pan_Result;
    protected GridView gw_Result;
    protected Panel pan_Delete;
    protected AjaxControlToolkit.AsyncFileUpload afu_Upload;
    protected Panel pan_NewFile;
    protected Panel pan_NewFile_Ext;
    protected DataList DataList_NewFile;
    protected HiddenField hf_NewFile_ExtType;
    protected HiddenField hf_NewFile_Ext;
    protected LinkButton lib_NewFile_Next;
    protected Panel pan_NewFile_Info;
    protected System_Controls_FieldTemplates_SinglelineText ucc_NewFile_Name;
    protected System_Controls_FieldTemplates_SinglelineText ucc_NewFile_PageTitle;
    protected Panel pan_NewFile_UseMasterPage;
    protected CheckBox cb_NewFile_UseMasterPage_Value;
    protected System_Controls_FieldTemplates_HyperLink ucc_NewFile_MasterPagePath;
    protected System_Controls_FieldTemplates_Boolean ucc_NewFile_UseWpZone;
    protected System_Controls_FieldTemplates_Boolean ucc_NewFile_UseNavigation;
    protected LinkButton lib_NewFile_Create;
}
