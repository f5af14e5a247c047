// Stand-in for Syncfusion's PDF output (Syncfusion.Pdf; Syncfusion's packages are under a paid licence and
// aren't served). The converters below hand it the text of the document they read; Save writes that text
// as a plain PDF 1.4 (Helvetica, 50 lines a page). Called members only.
using System.Text;

namespace Syncfusion.Pdf;

public class PdfDocument : IDisposable
{
    private const int LinesPerPage = 50;
    private readonly List<string> _lines;

    public PdfDocument(IEnumerable<string> lines)
    {
        _lines = lines.SelectMany(l => (l ?? string.Empty).Replace("\r", string.Empty).Split('\n')).ToList();
    }

    public void Save(Stream stream)
    {
        var pages = _lines.Chunk(LinesPerPage).Select(p => p.ToList()).DefaultIfEmpty(new List<string>()).ToList();
        var objects = new List<string>
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            $"<< /Type /Pages /Kids [{string.Join(" ", pages.Select((_, i) => $"{4 + 2 * i} 0 R"))}] /Count {pages.Count} >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
        };
        foreach (var page in pages)
        {
            var content = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (var line in page)
            {
                content.Append('(').Append(Escape(line)).Append(") '\n");
            }
            content.Append("ET");
            objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objects.Count + 2} 0 R >>");
            objects.Add($"<< /Length {Encoding.Latin1.GetByteCount(content.ToString())} >>\nstream\n{content}\nendstream");
        }

        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (var i = 0; i < objects.Count; i++)
        {
            offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
        pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets)
        {
            pdf.Append($"{offset:D10} 00000 n \n");
        }
        pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        var bytes = Encoding.Latin1.GetBytes(pdf.ToString());
        stream.Write(bytes, 0, bytes.Length);
    }

    private static string Escape(string text)
    {
        // In this stub, characters beyond Latin-1 are written as '?', since its only font is
        // Helvetica written as Latin-1 bytes, unlike Syncfusion, which can draw them with TrueType
        // fonts.
        var latin1 = new string(text.Select(c => c > 255 ? '?' : c).ToArray());
        return latin1.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }

    public void Dispose()
    {
    }
}
