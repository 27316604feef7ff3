public partial class System_Controls_FieldTemplates_MultilineText
{
    protected System.Web.UI.WebControls.Label lb_Title;
    protected System.Web.UI.WebControls.TextBox tbm_Value;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv;
}
