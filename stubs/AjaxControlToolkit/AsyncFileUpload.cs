// Stand-in for AjaxControlToolkit's AsyncFileUpload: a file input whose posted file is handed to the
// page's UploadedComplete handler on the postback that carries it.
using System;
using System.IO;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// This stub's event arguments carry nothing, unlike AjaxControlToolkit's, which report the
    /// uploaded file's name, size and state.
    /// </summary>
    public class AsyncFileUploadEventArgs : EventArgs { }

    public class AsyncFileUpload : Control, IPostBackDataHandler
    {
        private HttpPostedFile _PostedFile;

        public event EventHandler<AsyncFileUploadEventArgs> UploadedComplete;
        public event EventHandler<AsyncFileUploadEventArgs> UploadedFileError;

        public bool HasFile { get { return _PostedFile != null && _PostedFile.ContentLength > 0; } }
        public string FileName { get { return _PostedFile == null ? "" : Path.GetFileName(_PostedFile.FileName); } }
        public string ContentType { get { return _PostedFile == null ? "" : _PostedFile.ContentType; } }

        public byte[] FileBytes
        {
            get
            {
                if (!HasFile) return null;
                byte[] bytes = new byte[_PostedFile.ContentLength];
                _PostedFile.InputStream.Position = 0;
                _PostedFile.InputStream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }

        public void SaveAs(string fileName)
        {
            _PostedFile.SaveAs(fileName);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.Form.Enctype = "multipart/form-data";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // This stub's input submits the whole form when a file is chosen, unlike
            // AjaxControlToolkit, which uploads through a hidden frame without a full postback.
            writer.Write("<input type=\"file\" id=\"" + ClientID + "\" name=\"" + UniqueID + "\" onchange=\"this.form.submit();\" />");
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            _PostedFile = Page.Request.Files[UniqueID];
            return _PostedFile != null && _PostedFile.FileName != "";
        }

        public void RaisePostDataChangedEvent()
        {
            EventHandler<AsyncFileUploadEventArgs> handler = HasFile ? UploadedComplete : UploadedFileError;
            if (handler != null) handler(this, new AsyncFileUploadEventArgs());
        }
    }
}
