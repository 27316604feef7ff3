public partial class System_Pages_Settings_Email
{
    protected System_Controls_FieldTemplates_SinglelineText ucc_SMTP_Host;
    protected System_Controls_FieldTemplates_EmailAddress ucc_SMTP_From;
    protected System_Controls_FieldTemplates_SinglelineText ucc_SMTP_Username;
    protected System_Controls_FieldTemplates_SinglelineText ucc_SMTP_Password;
    protected System_Controls_FieldTemplates_MessageText ucc_Message;
}
