/*
 * Turns RTF into plain text through a RichTextBox that is never shown, and can optionally convert
 * the line breaks to HTML br tags.
 */
using System.Windows.Forms;

namespace TelreRo.Common.Extensions;

public static class StringExtensions
{
    public static string ConvertRtfToText(this string rtf, bool convertLineBreaksToHtml)
    {
        if (string.IsNullOrEmpty(rtf)) return string.Empty;
        string text;
        using (var box = new RichTextBox())
        {
            if (rtf.StartsWith(@"{\rtf")) box.Rtf = rtf;
            else box.Text = rtf;
            text = box.Text;
        }
        if (convertLineBreaksToHtml)
        {
            text = text.Replace("\r\n", "<br/>").Replace("\n", "<br/>");
            // Only the last trailing break is removed, e.g. a\nb\n becomes a<br/>b<br/> and then
            // a<br/>b.
            if (text.EndsWith("<br/>")) text = text.Remove(text.LastIndexOf("<br/>"));
        }
        return text;
    }
}
