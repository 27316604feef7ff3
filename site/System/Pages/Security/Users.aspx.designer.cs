using System.Web.UI.WebControls;

public partial class System_Pages_Security_Users
{
    protected GridView Users;
    protected HiddenField hf_Username;
    protected Panel pan_AddOrEdit;
    protected Label lab_AddOrEdit_Title;
    protected System_Controls_FieldTemplates_SinglelineText ucc_Username;
    protected Panel pan_Password_Row;
    protected TextBox tb_Password_Value;
    protected Panel pan_Password2_Row;
    protected TextBox tb_Password2_Value;
    protected System_Controls_FieldTemplates_SinglelineText ucc_PasswordQuestion;
    protected System_Controls_FieldTemplates_SinglelineText ucc_PasswordAnswer;
    protected System_Controls_FieldTemplates_EmailAddress ucc_Email;
    protected System_Controls_FieldTemplates_MultilineText ucc_Comment;
    protected System_Controls_FieldTemplates_Boolean ucc_IsApproved;
    protected System_Controls_FieldTemplates_Boolean ucc_IsLockedOut;
    protected System_Controls_FieldTemplates_Boolean ucc_IsOnLine;
    protected System_Controls_FieldTemplates_ReadOnlyText ucc_CreationDate;
    protected System_Controls_FieldTemplates_ReadOnlyText ucc_LastActivityDate;
    protected System_Controls_FieldTemplates_ReadOnlyText ucc_LastLoginDate;
    protected System_Controls_FieldTemplates_ReadOnlyText ucc_LastLockoutDate;
    protected System_Controls_FieldTemplates_ReadOnlyText ucc_LastPasswordChangedDate;
    protected CheckBoxList UserRoles;
    protected System_Controls_FieldTemplates_MessageText ucc_AddOrEdit_Message;
    protected LinkButton lib_AddOrEdit_Ok;
    protected Panel pan_Delete;
}
