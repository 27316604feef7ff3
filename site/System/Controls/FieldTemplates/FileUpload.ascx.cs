/*
 * Reads any file posted through the upload control into a byte array on each page load and records
 * its content type, exposing both through Value and ValueType for the hosting page to use after
 * loading. Title and IsReq pass straight through to the label text and the required-field
 * validator's Enabled flag.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

public class System_Controls_FieldTemplates_FileUpload : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label lb_Title;
    protected System.Web.UI.WebControls.FileUpload fu1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    public string Title
    {
        get { return lb_Title.Text; }
        set { lb_Title.Text = value; }
    }
    private byte[] _Value;
    /// <summary>
    /// Stays null unless a file arrived in the current request, and any value set earlier is
    /// replaced once Page_Load sees a posted file.
    /// </summary>
    public byte[] Value
    {
        get { return _Value; }
        set { _Value = value; }
    }
    private string _ValueType;
    public string ValueType
    {
        get { return _ValueType; }
        set { _ValueType = value; }
    }
    public bool IsReq
    {
        get { return rfv.Enabled; }
        set { rfv.Enabled = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (fu1.HasFile)
        {
            Stream theStream = fu1.PostedFile.InputStream;
            // The declared length sizes the buffer, so a 1000-byte upload yields a 1000-byte
            // array.
            int theDataLen = fu1.PostedFile.ContentLength;
            _ValueType = fu1.PostedFile.ContentType;
            byte[] Pic = new byte[theDataLen];
            // A read may return fewer bytes than asked, so reading goes on until the buffer is full.
            int theRead = 0, theCount;
            // If Read returns 0 before the buffer fills, the loop stops and the unread tail stays
            // zero.
            while (theRead < theDataLen && (theCount = theStream.Read(Pic, theRead, theDataLen - theRead)) > 0)
                theRead += theCount;
            _Value = Pic;
        }

    }
}
