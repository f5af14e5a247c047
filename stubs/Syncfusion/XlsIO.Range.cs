// Stand-in for Syncfusion XlsIO's range (see XlsIO.cs): a ClosedXML range with the members the exports call.
// An address (or a row and column) read from a range is one of its sheet's, as in Excel. Text stores the text
// as given; Value reads a number or a date out of the text the way Excel's input does; Text, Value, Formula and
// the other readers give the first cell's. Comments, validation lists, merges and borders go to the whole
// range (a comment to its first cell). Called members only.
using System.Globalization;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public enum ExcelLineStyle
    {
        Thin,
        Medium
    }

    public interface IRange
    {
        IRange this[string name] { get; }
        IRange this[int row, int column] { get; }
        string Text { get; set; }
        string Value { get; set; }
        double Number { get; set; }
        DateTime DateTime { get; set; }
        string Formula { get; set; }
        string CalculatedValue { get; }
        IStyle CellStyle { get; set; }
        double ColumnWidth { get; set; }
        double RowHeight { get; set; }
        bool WrapText { get; set; }
        ExcelVAlign VerticalAlignment { get; set; }
        IRange[] Rows { get; }
        IRange[] Cells { get; }
        int Row { get; }
        int LastRow { get; }
        IDataValidation DataValidation { get; }
        ICommentShape AddComment();
        void Merge();
        void BorderAround(ExcelLineStyle borderLine = ExcelLineStyle.Thin);
        void BorderInside(ExcelLineStyle borderLine = ExcelLineStyle.Thin);
        void AutofitRows();
        void AutofitColumns();
    }

    public interface IComment
    {
        string Text { get; set; }
    }

    public interface ICommentShape : IComment
    {
    }

    public interface IDataValidation
    {
        string[] ListOfValues { get; set; }
    }

    internal class Range(IXLRange range) : IRange, ICommentShape, IDataValidation
    {
        private IXLWorksheet Sheet => range.Worksheet;

        private IXLCell First => range.FirstCell();

        public IRange this[string name] => new Range(Sheet.Range(name));

        public IRange this[int row, int column] => new Range(Sheet.Range(row, column, row, column));

        public string Text
        {
            get => First.GetFormattedString();
            set => range.Value = value == null ? Blank.Value : value;
        }

        public string Value
        {
            get => First.Value.ToString(CultureInfo.CurrentCulture);
            set
            {
                if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
                {
                    range.Value = number;
                }
                else if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date))
                {
                    range.Value = date;
                }
                else
                {
                    Text = value;
                }
            }
        }

        public double Number
        {
            get => First.Value.IsNumber ? First.Value.GetNumber() : 0;
            set => range.Value = value;
        }

        public DateTime DateTime
        {
            get => First.Value.IsDateTime ? First.Value.GetDateTime() : DateTime.MinValue;
            set => range.Value = value;
        }

        public string Formula
        {
            get => First.HasFormula ? "=" + First.FormulaA1 : null;
            set => range.FormulaA1 = value?.TrimStart('=');
        }

        public string CalculatedValue => First.Value.ToString(CultureInfo.CurrentCulture);

        public IStyle CellStyle
        {
            get => new Style(range.Style);
            set => range.Style = ((Style)value).Xl;
        }

        public double ColumnWidth
        {
            get => Sheet.Column(range.RangeAddress.FirstAddress.ColumnNumber).Width;
            set => Sheet.Columns(range.RangeAddress.FirstAddress.ColumnNumber, range.RangeAddress.LastAddress.ColumnNumber).Width = value;
        }

        public double RowHeight
        {
            get => Sheet.Row(Row).Height;
            set => Sheet.Rows(Row, LastRow).Height = value;
        }

        public bool WrapText
        {
            get => First.Style.Alignment.WrapText;
            set => range.Style.Alignment.WrapText = value;
        }

        public ExcelVAlign VerticalAlignment
        {
            get => CellStyle.VerticalAlignment;
            set => CellStyle.VerticalAlignment = value;
        }

        public IRange[] Rows => range.Rows().Select(row => (IRange)new Range(row.AsRange())).ToArray();

        public IRange[] Cells => range.Cells(false).Select(cell => (IRange)new Range(cell.AsRange())).ToArray();

        public int Row => range.RangeAddress.FirstAddress.RowNumber;

        public int LastRow => range.RangeAddress.LastAddress.RowNumber;

        public IDataValidation DataValidation => this;

        // A literal list, as Excel writes it: the values in quotes, separated by commas.
        string[] IDataValidation.ListOfValues
        {
            get => range.GetDataValidation().Value.Trim('"').Split(',');
            set => range.CreateDataValidation().List("\"" + string.Join(",", value) + "\"", true);
        }

        public ICommentShape AddComment() => this;

        string IComment.Text
        {
            get => First.HasComment ? First.GetComment().Text : null;
            set
            {
                var comment = First.GetComment();
                comment.ClearText();
                comment.AddText(value);
            }
        }

        public void Merge() => range.Merge();

        public void BorderAround(ExcelLineStyle borderLine = ExcelLineStyle.Thin) =>
            range.Style.Border.OutsideBorder = Style.LineStyle(borderLine);

        public void BorderInside(ExcelLineStyle borderLine = ExcelLineStyle.Thin) =>
            range.Style.Border.InsideBorder = Style.LineStyle(borderLine);

        public void AutofitRows() => Sheet.Rows(Row, LastRow).AdjustToContents();

        public void AutofitColumns() =>
            Sheet.Columns(range.RangeAddress.FirstAddress.ColumnNumber, range.RangeAddress.LastAddress.ColumnNumber)
                .AdjustToContents(Row, LastRow);
    }
}
