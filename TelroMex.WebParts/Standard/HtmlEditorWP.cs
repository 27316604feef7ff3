/*
 * Stores a block of HTML as personalized data and writes it into the page unchanged. A custom
 * editor part lets the user edit it in a TinyMCE rich text editor shown in an overlay. Content
 * moves between server and browser URL-encoded in a hidden field. SyncChanges escapes HtmlContent
 * into the field, the client LoadHtmlValue decodes it into the editor frame and shows the overlay,
 * SaveHtmlValue encodes the frame body back into the field, and on postback ApplyChanges unescapes
 * the posted value into HtmlContent. The client script finds its elements by IDs built from the
 * edited part's ID.
 */
using System;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Collections;

namespace TelroMex.WebParts.Standard
{
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class HtmlEditorWP : WebPart
    {
        #region Controls

        /// <summary>
        /// CreateChildControls reassigns this, so this first instance is never added to the page.
        /// </summary>
        private Literal lit_HtmlContent = new Literal();

        [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        private class HtmlEditor_Editor : EditorPart
        {
            #region Controls

            /// <summary>
            /// These first instances are replaced in CreateChildControls.
            /// </summary>
            private Literal _lit_Button = new Literal();
            private Literal _lit_PreScript = new Literal();
            private Literal _lit_Content = new Literal();
            private HiddenField _hf_HtmlValue = new HiddenField();
            private Literal _lit_Script = new Literal();

            #endregion

            /// <summary>
            /// Reverses the client's encodeURIComponent with Uri.UnescapeDataString, so a posted
            /// "%3Cp%3EHi%3C%2Fp%3E" becomes "&lt;p&gt;Hi&lt;/p&gt;". An empty field gives an empty
            /// string, which replaces any earlier content. Returns true to report success.
            /// </summary>
            public override bool ApplyChanges()
            {
                HtmlEditorWP _part = (HtmlEditorWP)WebPartToEdit;
                _part.HtmlContent = Uri.UnescapeDataString(_hf_HtmlValue.Value);
                return true;
            }

            public override void SyncChanges()
            {
                // Runs first so the hidden field exists before it is filled.
                EnsureChildControls();
                HtmlEditorWP _part = (HtmlEditorWP)WebPartToEdit;

                // HTML Editor
                if (_part.HtmlContent != null)
                {
                    // Uri.EscapeDataString throws on null, hence the check above; with no content
                    // the field stays empty and the editor opens blank. Escaping keeps raw tags
                    // out of the posted value, which ASP.NET request validation would otherwise
                    // reject.
                    _hf_HtmlValue.Value = Uri.EscapeDataString(_part.HtmlContent);
                }
            }

            protected override void CreateChildControls()
            {
                this.Controls.Clear();
                HtmlEditorWP _part = (HtmlEditorWP)WebPartToEdit;

                // A site at the server root reports "/", which is cleared so the script path does
                // not start with "//". An application at "/site" gives
                // "/site/System/Controls/...".
                string _application_path = HttpContext.Current.Request.ApplicationPath;
                if (_application_path == "/")
                { _application_path = ""; }

                _lit_Button = new Literal();
                _lit_Button.Text = "<input id=\"" + _part.ID + "_Button\" type=\"button\" onclick=\"LoadHtmlValue();\" value=\"Rich Text Editor\" />";
                Controls.Add(_lit_Button);

                _lit_PreScript = new Literal();
                // TinyMCE's "textareas" mode turns every textarea on the page into an editor,
                // including the "elm1" textarea in the overlay below.
                _lit_PreScript.Text = "<script src=\"" + _application_path + "/System/Controls/3rdPart/tiny_mce/tiny_mce.js\" type=\"text/javascript\"></script>";
                _lit_PreScript.Text += "<script type=\"text/javascript\">tinyMCE.init({mode: \"textareas\",theme: \"advanced\",plugins: \"style,layer,table,advhr,advimage,advlink,emotions,inlinepopups,media,contextmenu,paste,directionality,fullscreen,noneditable,visualchars,nonbreaking,xhtmlxtras,advlist\",theme_advanced_buttons1: \"bold,italic,underline,strikethrough,|,justifyleft,justifycenter,justifyright,justifyfull,styleselect,formatselect,fontselect,fontsizeselect\",theme_advanced_buttons2: \"cut,copy,paste,pastetext,pasteword,|,bullist,numlist,|,outdent,indent,blockquote,|,undo,redo,|,link,unlink,anchor,image,cleanup,code,|,forecolor,backcolor\",theme_advanced_buttons3: \"tablecontrols,|,hr,removeformat,visualaid,|,sub,sup,|,charmap,emotions,media,advhr,ltr,rtl,|,fullscreen,|,styleprops,|,cite,abbr,acronym,del,ins,attribs\",theme_advanced_toolbar_location: \"top\",theme_advanced_toolbar_align: \"left\",theme_advanced_statusbar_location: \"bottom\",theme_advanced_resizing: false,content_css: \"css/content.css\",template_external_list_url: \"lists/template_list.js\",external_link_list_url: \"lists/link_list.js\",external_image_list_url: \"lists/image_list.js\",media_external_list_url: \"lists/media_list.js\",style_formats: [{ title: 'Bold text', inline: 'b' },{ title: 'Red text', inline: 'span', styles: { color: '#ff0000'} },{ title: 'Red header', block: 'h1', styles: { color: '#ff0000'} },{ title: 'Example 1', inline: 'span', classes: 'example1' },{ title: 'Example 2', inline: 'span', classes: 'example2' },{ title: 'Table styles' },{ title: 'Table row 1', selector: 'tr', classes: 'tablerow1' }],template_replace_values: {username: \"Some User\",staffid: \"991234\"}});</script>";
                Controls.Add(_lit_PreScript);

                _lit_Content = new Literal();
                // Hidden overlay made of a half-transparent full-page backdrop and a centered 1000
                // by 600 pixel panel. The panel holds the "elm1" textarea plus Save and Cancel
                // buttons, which call SaveHtmlValue and HideHtmlEditor.
                _lit_Content.Text = "<div id=\"" + _part.ID + "_Content\" style=\"display: none;\"><div style=\"background: Black;filter: alpha(opacity=50);opacity: 0.50;height: 100%;width: 100%;z-index: 3;position: absolute;top: 0px;left: 0px;\"></div><div style=\"background: #fff;border: solid 3px Black;padding: 3px;width: 1000px;height: 600px; z-index: 4;overflow-y: auto;position: absolute;top: 50%;left: 50%;margin-left: -500px;margin-top: -300px;display: block\"><div style=\"display: block;float: left;border-bottom: solid 1px #444;width: 100%;font-weight: bold;font-size: 16px;\"><span style=\"display: block;float: left;width: 70%;\">HTML Editor</span></div><div style=\"margin-top: 5px;margin-bottom: 5px;width: 100%;height: auto;display: block;float: left;\"><textarea id='elm1' style=\"height: 500px; width: 100%;\"></textarea><input type='button' onclick=\"SaveHtmlValue();\" style=\"float: left; margin: 10px;\" value='Save' /><input type='button' onclick=\"HideHtmlEditor();\" style=\"float: left; margin: 10px;\" value='Cancel' /></div></div></div>";
                Controls.Add(_lit_Content);

                _hf_HtmlValue = new HiddenField();
                _hf_HtmlValue.ID = _part.ID + "_hf_HtmlValue";
                // A static client ID makes the browser see exactly this ID, which is what the
                // script's getElementById calls look up.
                _hf_HtmlValue.ClientIDMode = System.Web.UI.ClientIDMode.Static;
                Controls.Add(_hf_HtmlValue);

                _lit_Script = new Literal();
                _lit_Script.Text = "<script type=\"text/javascript\" language=\"javascript\">";
                _lit_Script.Text += "function ShowHtmlEditor() {";
                _lit_Script.Text += "document.getElementById('" + _part.ID + "_Content').style.display = 'block';";
                _lit_Script.Text += "document.getElementById('" + _part.ID + "_Button').disabled = true;";
                _lit_Script.Text += "}";

                _lit_Script.Text += "function HideHtmlEditor() {";
                _lit_Script.Text += "document.getElementById('" + _part.ID + "_Content').style.display = 'none';";
                _lit_Script.Text += "document.getElementById('" + _part.ID + "_Button').disabled = false;";
                _lit_Script.Text += "}";

                _lit_Script.Text += "function SaveHtmlValue() { ";
                _lit_Script.Text += "var _hf_HtmlValue = document.getElementById('" + _part.ID + "_hf_HtmlValue');";
                _lit_Script.Text += "var _Content = document.getElementById('" + _part.ID + "_Content');";
                // TinyMCE renders the "elm1" editor inside an iframe whose ID is the textarea ID
                // plus "_ifr"; that iframe's body holds the edited markup.
                _lit_Script.Text += "var _Window = window.frames['elm1_ifr'];";
                _lit_Script.Text += "var _WindowBody = _Window.document.body;";
                // Saving only updates the hidden field. The part changes when the editor zone
                // posts back and ApplyChanges runs.
                _lit_Script.Text += "_hf_HtmlValue.value = encodeURIComponent(_WindowBody.innerHTML);";
                _lit_Script.Text += "HideHtmlEditor();";
                _lit_Script.Text += "}";

                _lit_Script.Text += "function LoadHtmlValue() { ";
                _lit_Script.Text += "var _hf_HtmlValue = document.getElementById('" + _part.ID + "_hf_HtmlValue');";
                _lit_Script.Text += "var _Content = document.getElementById('" + _part.ID + "_Content');";
                _lit_Script.Text += "var _Window = window.frames['elm1_ifr'];";
                _lit_Script.Text += "var _WindowBody = _Window.document.body;";
                _lit_Script.Text += "_WindowBody.innerHTML = decodeURIComponent(_hf_HtmlValue.value);";
                _lit_Script.Text += "ShowHtmlEditor();";
                _lit_Script.Text += "}";
                _lit_Script.Text += "</script>";
                Controls.Add(_lit_Script);
            }
        }

        #endregion

        private string _HtmlContent;





        /// <summary>
        /// The editor part's ID is prefixed with this part's ID so it is unique on the page.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
            ArrayList editors = new ArrayList();
            HtmlEditor_Editor editorPart = new HtmlEditor_Editor();
            editorPart.ID = this.ID + "_editorPart1";
            editors.Add(editorPart);
            EditorPartCollection allEditors = new EditorPartCollection(editors);
            return allEditors;
        }


        /// <summary>
        /// Written to the page as raw markup; null renders nothing.
        /// </summary>
        [Personalizable(true)]
        public string HtmlContent
        {
            get { return _HtmlContent; }
            set { _HtmlContent = value; }
        }



        /// <summary>
        /// Literal writes its Text through unchanged, so the stored HTML becomes part of the page
        /// as it is. Clearing first stops a second copy from being added.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            lit_HtmlContent = new Literal();
            lit_HtmlContent.Text = HtmlContent;
            Controls.Add(lit_HtmlContent);
        }
    }
}
