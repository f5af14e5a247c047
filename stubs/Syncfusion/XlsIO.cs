// Stand-in for the Excel-to-PDF part of Syncfusion XlsIO (Syncfusion.XlsIO, .XlsIORenderer; paid licence,
// not served): a workbook opened from an .xlsx package holds each sheet's rows as text (shared strings
// resolved), and XlsIORenderer turns a sheet into a plain PDF, one row a line, cells separated by tabs
// (see Syncfusion.Pdf.PdfDocument). Called members only.
using System.IO.Compression;
using System.Xml.Linq;
using Syncfusion.Pdf;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion
    {
        Xlsx
    }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new ExcelApplication();

        public void Dispose()
        {
        }
    }

    public interface IApplication
    {
        ExcelVersion DefaultVersion { get; set; }
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Open(Stream stream);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
    }

    public interface IWorksheet
    {
        IReadOnlyList<string> Rows { get; }
    }

    internal class ExcelApplication : IApplication, IWorkbooks
    {
        private static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace Rel = "http://schemas.openxmlformats.org/package/2006/relationships";

        public ExcelVersion DefaultVersion { get; set; }

        public IWorkbooks Workbooks => this;

        public IWorkbook Open(Stream stream)
        {
            using var package = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);
            XDocument Load(string path)
            {
                var entry = package.GetEntry(path);
                if (entry == null) return null;
                using var reader = entry.Open();
                return XDocument.Load(reader);
            }

            var shared = Load("xl/sharedStrings.xml")?.Descendants(S + "si")
                .Select(si => string.Concat(si.Descendants(S + "t").Select(t => t.Value))).ToList() ?? new List<string>();
            var workbook = Load("xl/workbook.xml") ?? throw new InvalidDataException("Not an Excel workbook.");
            var targets = Load("xl/_rels/workbook.xml.rels")?.Descendants(Rel + "Relationship")
                .ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target")) ?? new Dictionary<string, string>();
            var sheets = workbook.Descendants(S + "sheet").Select(sheet =>
            {
                var target = targets.GetValueOrDefault((string)sheet.Attribute(R + "id") ?? string.Empty) ?? string.Empty;
                // Cells are joined in file order and their references are ignored, so empty cells
                // left out of the file leave no empty column, unlike XlsIO, which keeps each cell
                // in its column.
                var rows = Load("xl/" + target.TrimStart('/').Replace("xl/", string.Empty))?.Descendants(S + "row")
                    .Select(row => string.Join("\t", row.Elements(S + "c").Select(c =>
                    {
                        var value = (string)c.Element(S + "v") ?? string.Concat(c.Descendants(S + "t").Select(t => t.Value));
                        // Cells give their stored value, so a date shows as its serial number and
                        // a boolean as 1 or 0, unlike XlsIO, which renders each cell's formatted
                        // text.
                        return (string)c.Attribute("t") == "s" && int.TryParse(value, out var index) && index < shared.Count ? shared[index] : value;
                    }))).ToList() ?? new List<string>();
                return (IWorksheet)new Worksheet(rows);
            }).ToList();
            return new Workbook(sheets);
        }
    }

    internal class Workbook(List<IWorksheet> sheets) : IWorkbook, IWorksheets
    {
        public IWorksheets Worksheets => this;

        public IWorksheet this[int index] => sheets[index];
    }

    internal class Worksheet(List<string> rows) : IWorksheet
    {
        public IReadOnlyList<string> Rows => rows;
    }
}

namespace Syncfusion.XlsIORenderer
{
    public class XlsIORenderer
    {
        public PdfDocument ConvertToPDF(Syncfusion.XlsIO.IWorksheet worksheet) => new(worksheet.Rows);
    }
}
