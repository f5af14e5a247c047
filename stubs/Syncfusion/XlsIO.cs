// Stand-in for Syncfusion XlsIO (Syncfusion.XlsIO; paid licence, not served): the members the eMASS, FedRAMP,
// questionnaire and report builder exports and FileStorageService's Excel-to-PDF conversion call, handing the
// work on to ClosedXML. A workbook is opened from a template stream (.xlsx or .xlsm) or created with a number
// of sheets, and saved as the package it was opened as or, with a separator, as the active sheet's text
// (CSV). Addresses are Excel's (A1, 1:1, 1-based rows and columns). SaveAs writes the whole workbook over what
// the stream held, so a second save to the same stream leaves the later workbook. Called members only; the
// sheets, ranges and styles are in XlsIO.Worksheet.cs, XlsIO.Range.cs and XlsIO.Style.cs.
using System.Collections;
using System.Text;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion
    {
        Xlsx,
        Excel2016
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
        IWorkbook Create(int sheetCount);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        IStyles Styles { get; }
        void SaveAs(Stream stream);
        void SaveAs(Stream stream, string separator);
        IWorkbook Clone();
        void Close();
    }

    public interface IWorksheets : IEnumerable<IWorksheet>
    {
        IWorksheet this[int index] { get; }
        int Count { get; }
    }

    internal class ExcelApplication : IApplication, IWorkbooks
    {
        public ExcelVersion DefaultVersion { get; set; }

        public IWorkbooks Workbooks => this;

        // ClosedXML reads the opened package again when it saves, so it gets a copy of its own (the caller
        // may close the template's stream as soon as the workbook is open).
        public IWorkbook Open(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            return new Workbook(new XLWorkbook(copy), copy);
        }

        public IWorkbook Create(int sheetCount)
        {
            var workbook = new XLWorkbook();
            for (var i = 1; i <= sheetCount; i++)
            {
                workbook.AddWorksheet("Sheet" + i);
            }
            return new Workbook(workbook);
        }
    }

    internal class Workbook(XLWorkbook workbook, Stream package = null) : IWorkbook, IWorksheets, IStyles
    {
        public IWorksheets Worksheets => this;

        public IStyles Styles => this;

        public IWorksheet this[int index] => new Worksheet(workbook.Worksheet(index + 1));

        public int Count => workbook.Worksheets.Count;

        public IEnumerator<IWorksheet> GetEnumerator() =>
            workbook.Worksheets.Select(sheet => (IWorksheet)new Worksheet(sheet)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        // A named style is kept as the style of a cell of its own (ClosedXML has no named cell styles);
        // assigning it to a range copies it there.
        public IStyle Add(string name) => new Style(new XLWorkbook().AddWorksheet(name).Cell(1, 1).Style);

        // ClosedXML builds each save from the package it last read or wrote, so that one stays here (the
        // caller's stream may be closed or written again meanwhile).
        public void SaveAs(Stream stream)
        {
            if (package != null)
            {
                package.Position = 0;
            }
            var saved = new MemoryStream();
            workbook.SaveAs(saved);
            package = saved;
            if (stream.CanSeek)
            {
                stream.SetLength(0);
            }
            saved.Position = 0;
            saved.CopyTo(stream);
        }

        public void SaveAs(Stream stream, string separator)
        {
            var sheet = workbook.Worksheets.FirstOrDefault(s => s.TabActive) ?? workbook.Worksheet(1);
            var used = sheet.RangeUsed();
            using var writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, leaveOpen: true);
            if (used != null)
            {
                foreach (var row in used.Rows())
                {
                    writer.Write(string.Join(separator, row.Cells(false).Select(cell =>
                    {
                        var text = cell.GetFormattedString();
                        return text.Contains(separator) || text.Contains('"') || text.Contains('\n') || text.Contains('\r')
                            ? "\"" + text.Replace("\"", "\"\"") + "\""
                            : text;
                    })));
                    writer.Write("\r\n");
                }
            }
        }

        public IWorkbook Clone()
        {
            var copy = new MemoryStream();
            SaveAs(copy);
            copy.Position = 0;
            return new Workbook(new XLWorkbook(copy), copy);
        }

        public void Close() => workbook.Dispose();
    }
}

namespace Syncfusion.XlsIORenderer
{
    using Syncfusion.Pdf;
    using Syncfusion.XlsIO;

    public class XlsIORenderer
    {
        // The sheet's used rows, one a line, cells separated by tabs (see Syncfusion.Pdf.PdfDocument).
        public PdfDocument ConvertToPDF(IWorksheet worksheet) =>
            new(((Worksheet)worksheet).Sheet.RangeUsed()?.Rows()
                .Select(row => string.Join("\t", row.Cells(false).Select(cell => cell.GetFormattedString())))
                ?? Enumerable.Empty<string>());
    }
}
