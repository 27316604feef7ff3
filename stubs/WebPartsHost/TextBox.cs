// Host fix, not project code: Mono writes a multi-line text box's text after a line break and the
// writer's indentation, so every post from a browser gains leading tabs. Set as the adapter of every
// TextBox, in markup or made by code, in site/App_Browsers/TextBox.browser; renders the text as .NET does.
[assembly: System.Web.PreApplicationStartMethod(typeof(System.Web.UI.WebControls.WebParts.MultiLineTextBoxAdapter), "Register")]

namespace System.Web.UI.WebControls.WebParts
{
    public class MultiLineTextBoxAdapter : System.Web.UI.Adapters.ControlAdapter
    {
        /// <summary>
        /// Mono's default capabilities provider copies the capabilities that App_Browsers gives but drops its
        /// control adapters; this one hands on the whole result.
        /// </summary>
        class CapabilitiesProvider : System.Web.Configuration.HttpCapabilitiesProvider
        {
            public override HttpBrowserCapabilities GetBrowserCapabilities(HttpRequest request)
            {
                return (HttpBrowserCapabilities)System.Web.Configuration.HttpCapabilitiesBase.GetConfigCapabilities(null, request);
            }
        }

        public static void Register()
        {
            System.Web.Configuration.HttpCapabilitiesBase.BrowserCapabilitiesProvider = new CapabilitiesProvider();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            var box = (TextBox)Control;
            if (box.TextMode != TextBoxMode.MultiLine)
            {
                base.Render(writer);
                return;
            }
            box.RenderBeginTag(writer);
            writer.InnerWriter.WriteLine();
            HttpUtility.HtmlEncode(box.Text, writer.InnerWriter);
            box.RenderEndTag(writer);
        }
    }
}
