// Stand-in for the Word-to-PDF part of Syncfusion DocIO (Syncfusion.DocIO, .DocIO.DLS, .DocIORenderer,
// .OfficeChart; paid licence, not served): a WordDocument reads the paragraphs' text out of the .docx
// package, and DocIORenderer turns them into a plain PDF (see Syncfusion.Pdf.PdfDocument). A renderer
// can't be had here; the settings are kept and have no effect on the plain output. Called members only.
using System.IO.Compression;
using System.Xml.Linq;
using Syncfusion.DocIO;
using Syncfusion.OfficeChart;
using Syncfusion.Pdf;

namespace Syncfusion.DocIO
{
    public enum FormatType
    {
        Docx
    }
}

namespace Syncfusion.OfficeChart
{
    public enum ExportImageFormat
    {
        Jpeg,
        Png
    }
}

namespace Syncfusion.DocIO.DLS
{
    public class WordDocument : IDisposable
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public WordDocument(Stream stream, FormatType formatType)
        {
            using var package = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);
            var body = package.GetEntry("word/document.xml") ?? throw new InvalidDataException("Not a Word document.");
            using var reader = body.Open();
            Paragraphs = XDocument.Load(reader).Descendants(W + "p")
                .Select(p => string.Concat(p.Descendants(W + "t").Select(t => t.Value)))
                .ToList();
        }

        internal List<string> Paragraphs { get; }

        public void Dispose()
        {
        }
    }
}

namespace Syncfusion.DocIORenderer
{
    public class DocIORenderer : IDisposable
    {
        public DocIORendererSettings Settings { get; } = new();

        public PdfDocument ConvertToPDF(Syncfusion.DocIO.DLS.WordDocument document) => new(document.Paragraphs);

        public void Dispose()
        {
        }
    }

    public class DocIORendererSettings
    {
        public ChartRenderingOptions ChartRenderingOptions { get; } = new();
        public bool OptimizeIdenticalImages { get; set; }
    }

    public class ChartRenderingOptions
    {
        public ExportImageFormat ImageFormat { get; set; }
    }
}
