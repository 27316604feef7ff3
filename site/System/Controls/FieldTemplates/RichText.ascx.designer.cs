public partial class System_Controls_FieldTemplates_RichText
{
    protected AjaxControlToolkit.HTMLEditor.Editor edt_Value;
}
