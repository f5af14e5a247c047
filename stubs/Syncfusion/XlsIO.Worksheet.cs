// Stand-in for Syncfusion XlsIO's worksheet (see XlsIO.cs): a ClosedXML sheet with the members the exports call.
// Rows and Columns are those of the used range; InsertRow puts empty rows above the given row (formatted as
// the row above, or with FormatAsAfter as the row below); FindFirst returns the first cell, row by row, whose
// text holds the given text (case ignored). ClosedXML computes formulas when they are read, so
// EnableSheetCalculations has nothing to switch on. Called members only.
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;

namespace Syncfusion.XlsIO
{
    public enum ExcelInsertOptions
    {
        FormatDefault,
        FormatAsAfter
    }

    public enum ExcelFindType
    {
        Text
    }

    public interface IWorksheet
    {
        IRange Range { get; }
        IRange this[string name] { get; }
        IRange this[int row, int column] { get; }
        IRange this[int row, int column, int lastRow, int lastColumn] { get; }
        IRange[] Rows { get; }
        IRange[] Columns { get; }
        IRange UsedRange { get; }
        string Name { get; set; }
        int Index { get; }
        int Zoom { get; set; }
        IPictures Pictures { get; }
        void Activate();
        void InsertRow(int rowIndex, int rowCount = 1, ExcelInsertOptions insertOptions = ExcelInsertOptions.FormatDefault);
        void AutofitRow(int rowIndex);
        void ShowRow(int rowIndex, bool isVisible);
        void EnableSheetCalculations();
        IRange FindFirst(string findValue, ExcelFindType flags);
    }

    public interface IPictures
    {
        IPictureShape AddPicture(int topRow, int leftColumn, Stream stream);
    }

    public interface IPictureShape
    {
        int Width { get; set; }
        int Height { get; set; }
    }

    internal class Worksheet(IXLWorksheet sheet) : IWorksheet, IPictures
    {
        internal IXLWorksheet Sheet => sheet;

        public IRange Range => new Range(sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        public IRange this[string name] => Range[name];

        public IRange this[int row, int column] => new Range(sheet.Range(row, column, row, column));

        public IRange this[int row, int column, int lastRow, int lastColumn] => new Range(sheet.Range(row, column, lastRow, lastColumn));

        public IRange[] Rows => sheet.RangeUsed()?.Rows().Select(row => (IRange)new Range(row.AsRange())).ToArray() ?? [];

        public IRange[] Columns => sheet.RangeUsed()?.Columns().Select(column => (IRange)new Range(column.AsRange())).ToArray() ?? [];

        public IRange UsedRange => new Range(sheet.RangeUsed() ?? sheet.Range(1, 1, 1, 1));

        public string Name
        {
            get => sheet.Name;
            set => sheet.Name = value;
        }

        public int Index => sheet.Position - 1;

        public int Zoom
        {
            get => sheet.SheetView.ZoomScale;
            set => sheet.SheetView.ZoomScale = value;
        }

        public IPictures Pictures => this;

        public void Activate() => sheet.SetTabActive().Select();

        public void InsertRow(int rowIndex, int rowCount = 1, ExcelInsertOptions insertOptions = ExcelInsertOptions.FormatDefault)
        {
            var inserted = sheet.Row(rowIndex).InsertRowsAbove(rowCount);
            if (insertOptions == ExcelInsertOptions.FormatAsAfter)
            {
                var after = sheet.Row(rowIndex + rowCount);
                foreach (var row in inserted)
                {
                    row.Style = after.Style;
                }
            }
        }

        public void AutofitRow(int rowIndex) => sheet.Row(rowIndex).AdjustToContents();

        public void ShowRow(int rowIndex, bool isVisible)
        {
            if (isVisible)
            {
                sheet.Row(rowIndex).Unhide();
            }
            else
            {
                sheet.Row(rowIndex).Hide();
            }
        }

        public void EnableSheetCalculations()
        {
        }

        public IRange FindFirst(string findValue, ExcelFindType flags)
        {
            var cell = sheet.CellsUsed()
                .OrderBy(c => c.Address.RowNumber).ThenBy(c => c.Address.ColumnNumber)
                .FirstOrDefault(c => c.GetFormattedString().Contains(findValue, StringComparison.OrdinalIgnoreCase));
            return cell == null ? null : new Range(cell.AsRange());
        }

        public IPictureShape AddPicture(int topRow, int leftColumn, Stream stream) =>
            new PictureShape(sheet.AddPicture(stream).MoveTo(sheet.Cell(topRow, leftColumn)));
    }

    internal class PictureShape(IXLPicture picture) : IPictureShape
    {
        public int Width
        {
            get => picture.Width;
            set => picture.Width = value;
        }

        public int Height
        {
            get => picture.Height;
            set => picture.Height = value;
        }
    }
}
