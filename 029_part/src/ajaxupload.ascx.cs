using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class System_Controls_FieldTemplates_AjaxUpload : System.Web.UI.UserControl
{
    private byte[] _Value;
    private string _ValueType;

    public String Title
    {
        // The caption lives in the label.
        get { return lb_Title.Text; }
        set { lb_Title.Text = value; }
    }

    public byte[] Value
    {
        // Reads straight from the upload control on each call, so the result always reflects this
        // request's upload.
        get { return afu_Value.FileBytes; }
        set { this._Value = value; }
    }

    public String ValueType
    {
        get { return afu_Value.ContentType; }
        set { this._ValueType = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Copies only when this request carried a file; otherwise both fields keep their earlier
        // values.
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
