// Stand-in for Syncfusion's HTML-to-PDF converter (Syncfusion.HtmlConverter, which drives a Blink browser;
// paid licence, not served, and no browser here): Convert takes the markup's text — tags dropped, block
// ends and <br> as line breaks, entities decoded — into a plain PDF (see Syncfusion.Pdf.PdfDocument).
// Called members only.
using System.Net;
using System.Text.RegularExpressions;
using Syncfusion.Pdf;

namespace Syncfusion.HtmlConverter;

public enum HtmlRenderingEngine
{
    Blink
}

public class HtmlToPdfConverter
{
    public HtmlToPdfConverter(HtmlRenderingEngine renderingEngine)
    {
    }

    public PdfDocument Convert(string html, string baseUrl)
    {
        var text = Regex.Replace(html ?? string.Empty, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
        text = Regex.Replace(text, @"<br\s*/?>|</(p|div|h[1-6]|li|tr)>", "\n", RegexOptions.IgnoreCase);
        text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", string.Empty));
        return new PdfDocument(text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
    }
}
