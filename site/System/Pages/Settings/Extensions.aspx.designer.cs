using System.Web.UI.WebControls;

public partial class System_Pages_Settings_Extensions
{
    protected GridView gv_Extensions;
    protected Panel pan_AddOrEdit;
    protected Label lab_AddOrEdit_Title;
    protected HiddenField hf_AddOrEdit_Ext;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_Ext;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_Name;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_BigIconUrl;
    protected System_Controls_FieldTemplates_SinglelineText ucc_AddOrEdit_SmallIconUrl;
    protected System_Controls_FieldTemplates_Boolean ucc_AddOrEdit_Permission_Upload;
    protected System_Controls_FieldTemplates_Boolean ucc_AddOrEdit_Permission_Download;
    protected CheckBox cb_AddOrEdit_New_CanCreate_Value;
    protected Panel pan_AddOrEdit_New_Type;
    protected RadioButtonList rbl_AddOrEdit_New_Type_Value;
    protected System_Controls_FieldTemplates_HyperLink ucc_AddOrEdit_New_TemplateUrl;
    protected LinkButton lib_AddOrEdit_Ok;
    protected Panel pan_Delete;
    protected HiddenField hf_Delete_Ext;
}
