public partial class System_Pages_MyAccount_ChangePassword
{
    protected System.Web.UI.WebControls.Image img_Title;
    protected System.Web.UI.WebControls.Label lab_Title;
    protected System_Controls_FieldTemplates_PasswordText ucc_CurrentPassword;
    protected System.Web.UI.WebControls.Label lab_Password_Title;
    protected System.Web.UI.WebControls.TextBox tb_Password_Value;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_Password;
    protected System.Web.UI.WebControls.Label lab_Password2_Title;
    protected System.Web.UI.WebControls.TextBox tb_Password2_Value;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_Password2;
    protected System.Web.UI.WebControls.CompareValidator cv_Password;
    protected System_Controls_FieldTemplates_MessageText ucc_Message;
    protected System.Web.UI.WebControls.LinkButton lib_Save;
}
