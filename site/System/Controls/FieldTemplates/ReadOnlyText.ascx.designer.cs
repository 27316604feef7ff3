public partial class System_Controls_FieldTemplates_ReadOnlyText
{
    protected System.Web.UI.WebControls.Label lb_Title;
    protected System.Web.UI.WebControls.Label lb_Value;
}
