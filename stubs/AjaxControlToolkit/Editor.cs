// Stand-in for AjaxControlToolkit's HTML editor: a plain text area that edits the HTML source
// (rendered by the host fix for multi-line text boxes).
using System.Web.UI.WebControls;

namespace AjaxControlToolkit.HTMLEditor
{
    public class Editor : TextBox
    {
        public Editor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public string Content
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
