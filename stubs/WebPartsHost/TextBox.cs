// Host fix, not project code: Mono writes a multi-line text box's text after a line break and the
// writer's indentation, so every post from a browser gains leading tabs. Mapped over
// System.Web.UI.WebControls.TextBox in web.config (pages/tagMapping); renders the text as .NET does.
namespace System.Web.UI.WebControls.WebParts
{
    public class MultiLineTextBox : TextBox
    {
        protected override void Render(HtmlTextWriter writer)
        {
            if (TextMode != TextBoxMode.MultiLine)
            {
                base.Render(writer);
                return;
            }
            RenderBeginTag(writer);
            writer.InnerWriter.WriteLine();
            HttpUtility.HtmlEncode(Text, writer.InnerWriter);
            RenderEndTag(writer);
        }
    }
}
