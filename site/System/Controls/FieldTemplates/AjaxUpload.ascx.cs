/*
 * Exposes the bytes and content type of a file uploaded through an asynchronous upload control,
 * with a label as title. Page_Load copies any upload in the request into private fields, which the
 * properties return when no upload is present.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class System_Controls_FieldTemplates_AjaxUpload : System.Web.UI.UserControl
{
    private byte[] _Value;
    private string _ValueType;

    public String Title
    {
        get { return lb_Title.Text; }
        set { lb_Title.Text = value; }
    }

    public byte[] Value
    {
        // This request's upload when it carries one; otherwise the value set or copied earlier.
        get { return afu_Value.HasFile ? afu_Value.FileBytes : this._Value; }
        set { this._Value = value; }
    }

    public String ValueType
    {
        // Same precedence as Value: an upload in this request overrides any assigned content type.
        get { return afu_Value.HasFile ? afu_Value.ContentType : this._ValueType; }
        set { this._ValueType = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (afu_Value.HasFile)
        {
            _ValueType = afu_Value.ContentType;
            _Value = afu_Value.FileBytes;
        }
    }

    protected void afu_Value_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
    {

    }

    protected void afu_Value_UploadedFileError(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
    {

    }
}
