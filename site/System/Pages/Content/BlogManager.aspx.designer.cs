using System.Web.UI.WebControls;

public partial class System_Pages_Content_BlogManager
{
    protected GridView gv_Blog;
    protected HiddenField hf_Blog_SelectedId;
    protected Panel pan_Blog_AddOrEdit;
    protected Label lab_Blog_AddOrEdit_Title;
    protected System_Controls_FieldTemplates_SinglelineText ucc_Blog_AddOrEdit_Name;
    protected System_Controls_FieldTemplates_MultilineText ucc_Blog_AddOrEdit_Description;
    protected ListBox lsb_Blog_AddOrEdit_Categories_Value;
    protected LinkButton lib_Blog_AddOrEdit_Categories_Add;
    protected LinkButton lib_Blog_AddOrEdit_Categories_Edit;
    protected LinkButton lib_Blog_AddOrEdit_Categories_Delete;
    protected Panel pan_Blog_AddOrEdit_Categories_AddOrEdit;
    protected TextBox tb_Blog_AddOrEdit_Categories_AddOrEdit_Value;
    protected LinkButton lib_Blog_AddOrEdit_Ok;
    protected Panel pan_Blog_Delete;
    protected Panel pan_BlogPost_Title;
    protected Label lab_BlogPost_Title;
    protected GridView gv_BlogPost;
    protected Panel pan_BlogPost_AddOrEdit;
    protected Label lab_BlogPost_AddOrEdit_Title;
    protected HiddenField hf_BlogPost_AddOrEdit_Id;
    protected DropDownList ddl_BlogPost_AddOrEdit_Cateogry_Value;
    protected System_Controls_FieldTemplates_SinglelineText ucc_BlogPost_AddOrEdit_Title;
    protected System_Controls_FieldTemplates_MultilineText ucc_BlogPost_AddOrEdit_Description;
    protected System_Controls_FieldTemplates_RichText ucc_BlogPost_AddOrEdit_Text;
    protected LinkButton lib_BlogPost_AddOrEdit_Ok;
    protected Panel pan_BlogPost_Delete;
    protected HiddenField hf_BlogPost_Delete_Id;
}
