// Stand-in for Syncfusion DocIO's tables (see DocIO.cs): tables, rows and cells over DocumentFormat.OpenXml's
// table elements, their formats (widths and heights in points, shading, merges, paddings, borders), and
// the layout a saved table needs (grid, merged cells, a paragraph in every cell). Called members only.
using DocumentFormat.OpenXml;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO.OpenXmlBridge;
using Syncfusion.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.DLS
{
    public interface IWTable : IEntity
    {
        WRowCollection Rows { get; }
        RowFormat TableFormat { get; }
        string Title { get; set; }
        string Description { get; set; }
        EntityCollection ChildEntities { get; }
        WTableCell this[int row, int column] { get; }
        WTableRow AddRow();
        WTableRow AddRow(bool isCopyFormat);
        WTableRow AddRow(bool isCopyFormat, bool autoPopulateCells);
        void ResetCells(int rowsCount, int columnsCount);
        void ApplyStyle(BuiltinTableStyle builtinTableStyle);
    }

    public class WTable : TextBodyItem, IWTable
    {
        internal WTable(WordDocument document, W.Table table) : base(document, table, EntityType.Table)
        {
        }

        internal W.Table Table => (W.Table)Element;

        internal W.TableProperties Properties => Table.GetFirstChild<W.TableProperties>() ?? Table.PrependChild(new W.TableProperties());

        public WRowCollection Rows => new(Document, Table);

        public EntityCollection ChildEntities => new RowEntityCollection(Document, Table);

        public RowFormat TableFormat => new(Table, null);

        public WTableCell this[int row, int column] => Rows[row].Cells[column];

        public string Title
        {
            get => Table.GetFirstChild<W.TableProperties>()?.TableCaption?.Val?.Value;
            set => Properties.TableCaption = new W.TableCaption { Val = value };
        }

        public string Description
        {
            get => Table.GetFirstChild<W.TableProperties>()?.TableDescription?.Val?.Value;
            set => Properties.TableDescription = new W.TableDescription { Val = value };
        }

        public WTableRow AddRow() => AddRow(true, true);

        public WTableRow AddRow(bool isCopyFormat) => AddRow(isCopyFormat, true);

        /// <summary>
        /// Adds a row at the end; with autoPopulateCells it gets as many (empty) cells as the last row,
        /// and with isCopyFormat the last row's and its cells' formats.
        /// </summary>
        public WTableRow AddRow(bool isCopyFormat, bool autoPopulateCells)
        {
            var last = Table.Elements<W.TableRow>().LastOrDefault();
            var row = new W.TableRow();
            if (isCopyFormat && last?.TableRowProperties != null)
            {
                var properties = (W.TableRowProperties)last.TableRowProperties.CloneNode(true);
                properties.RemoveAllChildren<W.TableHeader>();
                row.AppendChild(properties);
            }

            if (autoPopulateCells && last != null)
            {
                foreach (var cell in last.Elements<W.TableCell>())
                {
                    var copy = new W.TableCell();
                    if (isCopyFormat && cell.TableCellProperties != null)
                    {
                        var properties = (W.TableCellProperties)cell.TableCellProperties.CloneNode(true);
                        properties.VerticalMerge = null;
                        properties.HorizontalMerge = null;
                        copy.AppendChild(properties);
                    }

                    row.AppendChild(copy);
                }
            }

            Table.AppendChild(row);
            return (WTableRow)Document.Wrap(row);
        }

        /// <summary>Makes the table rows x columns of empty cells sharing the page's width.</summary>
        public void ResetCells(int rowsCount, int columnsCount)
        {
            foreach (var row in Table.Elements<W.TableRow>().ToList())
            {
                row.Remove();
            }

            var width = (Document.LastSection?.PageSetup.ClientWidth ?? 468f) / Math.Max(1, columnsCount);
            for (var r = 0; r < rowsCount; r++)
            {
                var row = new W.TableRow();
                for (var c = 0; c < columnsCount; c++)
                {
                    var cell = new W.TableCell(new W.TableCellProperties(new W.TableCellWidth { Width = Twips(width), Type = W.TableWidthUnitValues.Dxa }));
                    row.AppendChild(cell);
                }

                Table.AppendChild(row);
            }
        }

        public void ApplyStyle(BuiltinTableStyle builtinTableStyle)
        {
            Styles.EnsureTableGrid(Document);
            Properties.TableStyle = new W.TableStyle { Val = "TableGrid" };
        }

        internal static string Twips(float points) => ((int)Math.Round(points * 20)).ToString();
    }

    public class WRowCollection : IEnumerable<WTableRow>
    {
        private readonly WordDocument _document;
        private readonly W.Table _table;

        internal WRowCollection(WordDocument document, W.Table table)
        {
            _document = document;
            _table = table;
        }

        private List<W.TableRow> List() => _table.Elements<W.TableRow>().ToList();

        public int Count => List().Count;

        public WTableRow this[int index] => (WTableRow)_document.Wrap(List()[index]);

        public int Add(WTableRow row)
        {
            var count = Count;
            Insert(count, row);
            return count;
        }

        public void Insert(int index, WTableRow row)
        {
            // A row of the table moves; a cloned one (no parent yet) is placed as it is.
            row.Element.Parent?.RemoveChild(row.Element);
            TableLayout.InsertRow(_table, index, (W.TableRow)row.Element);
        }

        public void RemoveAt(int index) => List()[index].Remove();

        public int IndexOf(WTableRow row) => List().IndexOf((W.TableRow)row.Element);

        public IEnumerator<WTableRow> GetEnumerator() => List().Select(r => (WTableRow)_document.Wrap(r)).ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class WTableRow : Entity
    {
        internal WTableRow(WordDocument document, W.TableRow row) : base(document, row, EntityType.TableRow)
        {
        }

        internal W.TableRow Row => (W.TableRow)Element;

        private W.TableRowProperties Properties => Row.TableRowProperties ??= new W.TableRowProperties();

        public WCellCollection Cells => new(Document, Row);

        public RowFormat RowFormat => new(null, Row);

        /// <summary>The least height of the row, in points.</summary>
        public float Height
        {
            get => (Row.TableRowProperties?.GetFirstChild<W.TableRowHeight>()?.Val?.Value ?? 0) / 20f;
            set
            {
                Properties.RemoveAllChildren<W.TableRowHeight>();
                Properties.AppendChild(new W.TableRowHeight { Val = (uint)Math.Round(value * 20), HeightType = W.HeightRuleValues.AtLeast });
            }
        }

        /// <summary>Whether the row repeats as the table's heading on each page.</summary>
        public bool IsHeader
        {
            get => Row.TableRowProperties?.GetFirstChild<W.TableHeader>() != null;
            set
            {
                Properties.RemoveAllChildren<W.TableHeader>();
                if (value)
                {
                    Properties.AppendChild(new W.TableHeader());
                }
            }
        }

        public WTableCell AddCell() => AddCell(true);

        public WTableCell AddCell(bool isCopyFormat)
        {
            var last = Row.Elements<W.TableCell>().LastOrDefault();
            var cell = new W.TableCell();
            if (isCopyFormat && last?.TableCellProperties != null)
            {
                var properties = (W.TableCellProperties)last.TableCellProperties.CloneNode(true);
                properties.VerticalMerge = null;
                properties.HorizontalMerge = null;
                cell.AppendChild(properties);
            }

            Row.AppendChild(cell);
            return (WTableCell)Document.Wrap(cell);
        }

        public new WTableRow Clone() => (WTableRow)CloneEntity();
    }

    public class WCellCollection : IEnumerable<WTableCell>
    {
        private readonly WordDocument _document;
        private readonly W.TableRow _row;

        internal WCellCollection(WordDocument document, W.TableRow row)
        {
            _document = document;
            _row = row;
        }

        private List<W.TableCell> List() => _row.Elements<W.TableCell>().ToList();

        public int Count => List().Count;

        public WTableCell this[int index] => (WTableCell)_document.Wrap(List()[index]);

        public int IndexOf(WTableCell cell) => List().IndexOf((W.TableCell)cell.Element);

        public IEnumerator<WTableCell> GetEnumerator() => List().Select(c => (WTableCell)_document.Wrap(c)).ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class WTableCell : WTextBody
    {
        internal WTableCell(WordDocument document, W.TableCell cell) : base(document, cell, EntityType.TableCell)
        {
        }

        internal W.TableCell Cell => (W.TableCell)Element;

        public CellFormat CellFormat => new(Cell);

        public WTableRow OwnerRow => Cell.Parent is W.TableRow row ? (WTableRow)Document.Wrap(row) : null;

        /// <summary>The preferred width, in points.</summary>
        public float Width
        {
            get => float.TryParse(Cell.TableCellProperties?.TableCellWidth?.Width?.Value, out var twips) ? twips / 20f : 0f;
            set => CellFormat.Properties.TableCellWidth = new W.TableCellWidth { Width = WTable.Twips(value), Type = W.TableWidthUnitValues.Dxa };
        }
    }

    public class CellFormat
    {
        private readonly W.TableCell _cell;

        internal CellFormat(W.TableCell cell)
        {
            _cell = cell;
        }

        internal W.TableCellProperties Properties => _cell.TableCellProperties ??= new W.TableCellProperties();

        public Color BackColor
        {
            get => Colors.Parse(_cell.TableCellProperties?.Shading?.Fill?.Value);
            set => Properties.Shading = new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = Colors.Hex(value) };
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                var value = _cell.TableCellProperties?.TableCellVerticalAlignment?.Val?.Value;
                return value == W.TableVerticalAlignmentValues.Center ? VerticalAlignment.Middle
                    : value == W.TableVerticalAlignmentValues.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top;
            }
            set => Properties.TableCellVerticalAlignment = new W.TableCellVerticalAlignment
            {
                Val = value switch
                {
                    VerticalAlignment.Middle => W.TableVerticalAlignmentValues.Center,
                    VerticalAlignment.Bottom => W.TableVerticalAlignmentValues.Bottom,
                    _ => W.TableVerticalAlignmentValues.Top
                }
            };
        }

        public Paddings Paddings => new(this);

        /// <summary>Whether the cell takes the table's paddings (it has no margins of its own).</summary>
        public bool SamePaddingsAsTable
        {
            get => _cell.TableCellProperties?.TableCellMargin == null;
            set
            {
                if (value)
                {
                    Properties.TableCellMargin = null;
                }
                else
                {
                    Properties.TableCellMargin ??= new W.TableCellMargin();
                }
            }
        }

        public CellMerge HorizontalMerge
        {
            get => Merge(_cell.TableCellProperties?.HorizontalMerge?.Val?.Value, _cell.TableCellProperties?.HorizontalMerge != null);
            set => Properties.HorizontalMerge = value == CellMerge.None ? null : new W.HorizontalMerge { Val = value == CellMerge.Start ? W.MergedCellValues.Restart : W.MergedCellValues.Continue };
        }

        public CellMerge VerticalMerge
        {
            get => Merge(_cell.TableCellProperties?.VerticalMerge?.Val?.Value, _cell.TableCellProperties?.VerticalMerge != null);
            set => Properties.VerticalMerge = value == CellMerge.None ? null : new W.VerticalMerge { Val = value == CellMerge.Start ? W.MergedCellValues.Restart : W.MergedCellValues.Continue };
        }

        private static CellMerge Merge(W.MergedCellValues? value, bool present) =>
            !present ? CellMerge.None : value == W.MergedCellValues.Restart ? CellMerge.Start : CellMerge.Continue;

        internal W.TableCellMargin Margins => Properties.TableCellMargin ??= new W.TableCellMargin();
    }

    /// <summary>A cell's paddings (margins), in points.</summary>
    public class Paddings
    {
        private readonly CellFormat _format;

        internal Paddings(CellFormat format)
        {
            _format = format;
        }

        public float Top
        {
            get => Points(_format.Margins.TopMargin?.Width?.Value);
            set => _format.Margins.TopMargin = new W.TopMargin { Width = WTable.Twips(value), Type = W.TableWidthUnitValues.Dxa };
        }

        public float Bottom
        {
            get => Points(_format.Margins.BottomMargin?.Width?.Value);
            set => _format.Margins.BottomMargin = new W.BottomMargin { Width = WTable.Twips(value), Type = W.TableWidthUnitValues.Dxa };
        }

        private static float Points(string twips) => float.TryParse(twips, out var value) ? value / 20f : 0f;
    }

    /// <summary>A table's format (its borders and whether rows may break across pages) or a row's.</summary>
    public class RowFormat
    {
        private readonly W.Table _table;
        private readonly W.TableRow _row;

        internal RowFormat(W.Table table, W.TableRow row)
        {
            _table = table;
            _row = row;
        }

        public Borders Borders => new(this);

        public bool IsBreakAcrossPages
        {
            get => Rows().All(r => r.TableRowProperties?.GetFirstChild<W.CantSplit>() == null);
            set
            {
                foreach (var row in Rows())
                {
                    var properties = row.TableRowProperties ??= new W.TableRowProperties();
                    properties.RemoveAllChildren<W.CantSplit>();
                    if (!value)
                    {
                        properties.AppendChild(new W.CantSplit());
                    }
                }
            }
        }

        private IEnumerable<W.TableRow> Rows() => _row != null ? new[] { _row } : _table.Elements<W.TableRow>();

        internal W.TableBorders TableBorders()
        {
            if (_table != null)
            {
                var properties = _table.GetFirstChild<W.TableProperties>() ?? _table.PrependChild(new W.TableProperties());
                return properties.TableBorders ??= new W.TableBorders();
            }

            return null;
        }

        internal IEnumerable<W.TableCellBorders> CellBorders() =>
            _row?.Elements<W.TableCell>().Select(c => (c.TableCellProperties ??= new W.TableCellProperties()).TableCellBorders ??= new W.TableCellBorders())
            ?? Enumerable.Empty<W.TableCellBorders>();
    }

    /// <summary>The borders of a table or of a row's cells: all of one style and width.</summary>
    public class Borders
    {
        private readonly RowFormat _format;

        internal Borders(RowFormat format)
        {
            _format = format;
        }

        public BorderStyle BorderType
        {
            get
            {
                var top = _format.TableBorders()?.TopBorder?.Val?.Value;
                return top == null ? BorderStyle.None : top == W.BorderValues.Nil || top == W.BorderValues.None ? BorderStyle.Cleared : BorderStyle.Single;
            }
            set => Apply(value == BorderStyle.Single ? W.BorderValues.Single : W.BorderValues.Nil, null);
        }

        /// <summary>The border width in points.</summary>
        public float LineWidth
        {
            get => 0.5f;
            set => Apply(null, (uint)Math.Max(2, Math.Round(value * 8)));
        }

        private void Apply(W.BorderValues? style, uint? size)
        {
            var containers = new List<OpenXmlCompositeElement>();
            if (_format.TableBorders() is { } tableBorders)
            {
                containers.Add(tableBorders);
            }

            containers.AddRange(_format.CellBorders());
            foreach (var container in containers)
            {
                OpenXmlElement[] sides = container is W.TableBorders
                    ? new OpenXmlElement[] { new W.TopBorder(), new W.LeftBorder(), new W.BottomBorder(), new W.RightBorder(), new W.InsideHorizontalBorder(), new W.InsideVerticalBorder() }
                    : new OpenXmlElement[] { new W.TopBorder(), new W.LeftBorder(), new W.BottomBorder(), new W.RightBorder() };
                foreach (var side in sides)
                {
                    var existing = container.ChildElements.FirstOrDefault(e => e.GetType() == side.GetType()) as W.BorderType;
                    var border = existing ?? (W.BorderType)container.AppendChild(side);
                    if (style != null)
                    {
                        border.Val = style.Value;
                        border.Size ??= 4U;
                    }

                    if (size != null)
                    {
                        border.Val ??= W.BorderValues.Single;
                        border.Size = size.Value;
                    }
                }
            }
        }
    }
}

namespace Syncfusion.DocIO.OpenXmlBridge
{
    /// <summary>What a table needs to be valid when saved.</summary>
    internal static class TableLayout
    {
        internal static void InsertRow(W.Table table, int index, W.TableRow row)
        {
            var rows = table.Elements<W.TableRow>().ToList();
            if (index < rows.Count)
            {
                rows[index].InsertBeforeSelf(row);
            }
            else if (rows.Count > 0)
            {
                rows[^1].InsertAfterSelf(row);
            }
            else
            {
                table.AppendChild(row);
            }
        }

        /// <summary>
        /// Folds horizontally merged cells into one spanning cell, gives each row a cell and each cell a
        /// closing paragraph, and writes the table's grid.
        /// </summary>
        internal static void Prepare(W.Table table, float clientWidth)
        {
            var properties = table.GetFirstChild<W.TableProperties>();
            if (properties == null)
            {
                properties = table.PrependChild(new W.TableProperties(new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto }));
            }
            else if (table.FirstChild != properties)
            {
                properties.Remove();
                table.PrependChild(properties);
            }

            foreach (var row in table.Elements<W.TableRow>().ToList())
            {
                W.TableCell start = null;
                foreach (var cell in row.Elements<W.TableCell>().ToList())
                {
                    var merge = cell.TableCellProperties?.HorizontalMerge;
                    if (merge == null)
                    {
                        start = null;
                        continue;
                    }

                    if (merge.Val?.Value == W.MergedCellValues.Restart || start == null)
                    {
                        start = cell;
                        cell.TableCellProperties.HorizontalMerge = null;
                        continue;
                    }

                    var startProperties = start.TableCellProperties ??= new W.TableCellProperties();
                    startProperties.GridSpan = new W.GridSpan { Val = (startProperties.GridSpan?.Val?.Value ?? 1) + (cell.TableCellProperties?.GridSpan?.Val?.Value ?? 1) };
                    if (float.TryParse(startProperties.TableCellWidth?.Width?.Value, out var w1) && float.TryParse(cell.TableCellProperties?.TableCellWidth?.Width?.Value, out var w2))
                    {
                        startProperties.TableCellWidth.Width = ((int)(w1 + w2)).ToString();
                    }

                    foreach (var block in cell.ChildElements.Where(TextEngine.IsBlock).ToList())
                    {
                        if (block is W.Paragraph p && TextEngine.ParagraphText(p).Length == 0 && !p.Descendants<W.Drawing>().Any())
                        {
                            continue;
                        }

                        block.Remove();
                        start.AppendChild(block);
                    }

                    cell.Remove();
                }

                if (!row.Elements<W.TableCell>().Any())
                {
                    row.AppendChild(new W.TableCell());
                }

                if (row.TableRowProperties != null && row.FirstChild != row.TableRowProperties && row.FirstChild is not W.TablePropertyExceptions)
                {
                    var rowProperties = row.TableRowProperties;
                    rowProperties.Remove();
                    row.PrependChild(rowProperties);
                }
            }

            foreach (var cell in table.Descendants<W.TableCell>())
            {
                if (cell.TableCellProperties != null && cell.FirstChild != cell.TableCellProperties)
                {
                    var cellProperties = cell.TableCellProperties;
                    cellProperties.Remove();
                    cell.PrependChild(cellProperties);
                }

                if (cell.LastChild is not W.Paragraph)
                {
                    cell.AppendChild(new W.Paragraph());
                }
            }

            var rows = table.Elements<W.TableRow>().ToList();
            var columns = rows.Select(r => r.Elements<W.TableCell>().Sum(c => (int)(c.TableCellProperties?.GridSpan?.Val?.Value ?? 1))).DefaultIfEmpty(1).Max();
            var widths = Enumerable.Repeat(0, columns).ToArray();
            var model = rows.FirstOrDefault(r => r.Elements<W.TableCell>().Count() == columns && r.Elements<W.TableCell>().All(c => c.TableCellProperties?.TableCellWidth?.Type?.Value == W.TableWidthUnitValues.Dxa));
            for (var i = 0; i < columns; i++)
            {
                var cell = model?.Elements<W.TableCell>().ElementAt(i);
                widths[i] = int.TryParse(cell?.TableCellProperties?.TableCellWidth?.Width?.Value, out var width) && width > 0
                    ? width
                    : (int)(clientWidth * 20 / columns);
            }

            table.RemoveAllChildren<W.TableGrid>();
            properties.InsertAfterSelf(new W.TableGrid(widths.Select(w => new W.GridColumn { Width = w.ToString() })));
        }
    }
}
