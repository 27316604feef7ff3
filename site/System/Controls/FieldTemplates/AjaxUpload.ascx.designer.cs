public partial class System_Controls_FieldTemplates_AjaxUpload
{
    protected System.Web.UI.WebControls.Label lb_Title;
    protected AjaxControlToolkit.AsyncFileUpload afu_Value;
}
