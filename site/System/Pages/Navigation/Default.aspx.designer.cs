using System.Web.UI.WebControls;

public partial class System_Pages_Navigation_Default
{
    protected TreeView tv_SiteMap;
    protected ImageButton imb_Add;
    protected ImageButton imb_Edit;
    protected ImageButton imb_Delete;
    protected Panel pan_AddOrEdit;
    protected Label lab_AddOrEdit_Title;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_Text;
    protected System_Controls_FieldTemplates_HyperLink ucc_AddOrEdit_Link;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_ToolTip;
    protected DropDownList ddl_AddOrEdit_Target_Value;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_ImagePath;
    protected LinkButton lib_AddOrEdit_Ok;
    protected Panel pan_Delete;
}
