/*
 * Draws a scrollable table as a Grid holding a custom-drawn surface and a vertical ScrollBar,
 * whose Value is the index of the top row. SetRows supplies a row count and a callback, and
 * OnRender and the click handlers call that callback for each row they need, so rows are fetched
 * again on every pass rather than stored. Mouse handlers turn a point into a row index through
 * RowAt, update hover or selection, and raise the public events. Any change to scroll, hover or
 * selection redraws the surface, and size changes recompute the scroll range.
 */
using System.Windows;
using System.Windows.Media;

namespace Atlas.Ui;

// A hand-drawn table, owner-drawn from one OnRender. Rows can read as a collapsible tree - an indent,
// an expander and a swatch in the first column - and a column whose width is zero or less takes a
// share of whatever is left over (a negative width weighs that share).
public sealed class RowList : System.Windows.Controls.Grid
{
    /// <summary>
    /// Pad insets text on both sides of every column. The expander's drawn position and its click
    /// zone are both computed from Pad plus Indent times IndentStep, so the two stay aligned.
    /// </summary>
    const double HeaderHeight = 30, Pad = 10, IndentStep = 16, ExpanderWidth = 18;
    static readonly Typeface Face = new("Segoe UI");
    static readonly Typeface Bold = new(new FontFamily("Segoe UI"), FontStyles.Normal,
        FontWeights.SemiBold, FontStretches.Normal);
    static readonly Typeface Glyphs = new("Segoe MDL2 Assets");   // chevrons

    readonly Column[] _columns;
    readonly Surface _surface;
    readonly System.Windows.Controls.Primitives.ScrollBar _scroll = new()
    {
        Orientation = System.Windows.Controls.Orientation.Vertical
    };

    /// <summary>
    /// _count and _get are the data source; with the default count of 0, only the Empty text is
    /// drawn. A _hover of -1 means no row is under the mouse.
    /// </summary>
    int _count;
    Func<int, Row> _get = _ => new Row();
    int _hover = -1;

    /// <summary>
    /// Used by scrolling, hit-testing and drawing, but the scroll range is recomputed only in
    /// SetRows and when the surface is resized.
    /// </summary>
    public double RowHeight = 34;
    public int BarColumn = -1;   // the column that carries a row's 3 px ratio bar
    public int Selected { get; private set; } = -1;
    public string Empty = "";

    public event Action<int>? Picked;
    public event Action<int>? Toggled;     // the expander was clicked
    public event Action<int>? Opened;      // double-click
    public event Action<int>? Menu;        // right-click, after the row is selected

    public RowList(params Column[] columns)
    {
        _columns = columns;
        _surface = new Surface(this);
        ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition());
        ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
        SetColumn(_scroll, 1);
        Children.Add(_surface);
        Children.Add(_scroll);
        _scroll.SmallChange = 1;
        _scroll.ValueChanged += ScrollChanged;
        _surface.SizeChanged += SurfaceSizeChanged;
        _surface.MouseWheel += SurfaceWheel;
        _surface.MouseMove += SurfaceMouseMove;
        _surface.MouseLeave += SurfaceMouseLeave;
        _surface.MouseLeftButtonDown += SurfaceLeftDown;
        _surface.MouseRightButtonDown += SurfaceRightDown;
    }

    /// <summary>
    /// Hover is reset because an old index may now name a different row. A selection at or beyond
    /// the new count becomes -1.
    /// </summary>
    public void SetRows(int count, Func<int, Row> get, int selected = -1)
    {
        _count = count;
        _get = get;
        Selected = selected < count ? selected : -1;
        _hover = -1;
        UpdateScroll();
        _surface.InvalidateVisual();
    }

    /// <summary>
    /// No range check, no Picked event and no scrolling; it only moves the highlight.
    /// </summary>
    public void Select(int index) { Selected = index; _surface.InvalidateVisual(); }

    // Scroll so a row is on screen.
    public void Reveal(int index)
    {
        // Whole visible rows, at least 1. For example, with a 340 px body there are 10 rows; at
        // top 20, row 35 sets Value to 30 so the row sits mid-view, and row 15 sets Value to 15.
        var rows = Math.Max(1.0, Math.Floor((_surface.ActualHeight - HeaderHeight) / RowHeight));
        if (index < _scroll.Value) _scroll.Value = index;
        else if (index > _scroll.Value + rows - 1) _scroll.Value = Math.Max(0, index - rows / 2);
    }

    void UpdateScroll()
    {
        // The viewport uses fractional rows so the thumb is sized in proportion, while Maximum
        // uses whole rows so the last row can be fully shown. For example, 100 rows and 10.5 rows
        // of space give Maximum 90 and LargeChange 9. Hidden still reserves the bar's column
        // width.
        var rows = Math.Max(1.0, (_surface.ActualHeight - HeaderHeight) / RowHeight);
        _scroll.Maximum = Math.Max(0, _count - Math.Floor(rows));
        _scroll.ViewportSize = rows;
        _scroll.LargeChange = Math.Max(1, Math.Floor(rows) - 1);
        _scroll.Visibility = _count > rows ? Visibility.Visible : Visibility.Hidden;
        if (_scroll.Value > _scroll.Maximum) _scroll.Value = _scroll.Maximum;
    }

    int RowAt(Point p)
    {
        // For example, Value 12.7 floors to 12; y = 110 with RowHeight 34 gives (110 - 30) / 34 =
        // 2, so the result is row 14. A point past the last row gives -1.
        if (p.Y < HeaderHeight) return -1;
        var index = (int)Math.Floor(_scroll.Value) + (int)((p.Y - HeaderHeight) / RowHeight);
        return index >= 0 && index < _count ? index : -1;
    }

    void SetHover(int index)
    {
        // MouseMove fires often, so the control redraws only when the row under the mouse changes.
        if (index == _hover) return;
        _hover = index;
        _surface.InvalidateVisual();
    }

    /// <summary>
    /// Width greater than 0 is fixed pixels, 0 is one flexible share, and a negative value is that
    /// many shares.
    /// </summary>
    public sealed record Column(string Header, double Width, bool Right = false);

    /// <summary>
    /// Cells beyond the column count are ignored; columns with no cell draw nothing.
    /// </summary>
    public sealed class Row
    {
        public string[] Cells = [];
        public int Indent;
        public bool? Expanded;                // null = no expander
        public Brush? Swatch;                 // a small colour chip at the front
        public Brush? Color;                  // the first column's text colour
        public double Bar = -1;               // ≥ 0 draws the BarColumn ratio bar
        public int AccentColumn = -1;         // one cell drawn in a brush of its own
        public Brush? AccentColor;
    }

    void ScrollChanged(object sender, RoutedPropertyChangedEventArgs<double> e) => _surface.InvalidateVisual();
    void SurfaceSizeChanged(object sender, SizeChangedEventArgs e) => UpdateScroll();
    void SurfaceWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
    {
        // One wheel notch (Delta 120) moves 3 rows. Handled stops an outer scroller from also
        // reacting.
        _scroll.Value -= e.Delta / 120.0 * 3;
        e.Handled = true;
    }
    void SurfaceMouseMove(object sender, System.Windows.Input.MouseEventArgs e) => SetHover(RowAt(e.GetPosition(_surface)));
    void SurfaceMouseLeave(object sender, System.Windows.Input.MouseEventArgs e) => SetHover(-1);
    void SurfaceLeftDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        var p = e.GetPosition(_surface);
        var index = RowAt(p);
        if (index < 0) return;
        var row = _get(index);
        // The hit zone starts 4 px left of the chevron and is ExpanderWidth wide; with Indent 2
        // that covers x from 38 to 60. Hitting it only raises Toggled, with no selection and no
        // Picked.
        var expanderX = Pad + row.Indent * IndentStep;
        if (row.Expanded is not null && p.X >= expanderX - 4 && p.X < expanderX + ExpanderWidth)
        { Toggled?.Invoke(index); return; }
        Select(index);
        Picked?.Invoke(index);
        // The first click of a double-click has already selected the row and raised Picked, so the
        // second click raises Picked again and then Opened.
        if (e.ClickCount == 2) Opened?.Invoke(index);
    }
    void SurfaceRightDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        var index = RowAt(e.GetPosition(_surface));
        if (index < 0) return;
        // The row is selected before Menu fires, so handlers can read Selected.
        Select(index);
        Picked?.Invoke(index);
        Menu?.Invoke(index);
    }

    sealed class Surface(RowList owner) : FrameworkElement
    {
        RowList _owner = owner;

        /// <summary>
        /// Text is one line with an ellipsis. A width of 1 or less leaves the width unbounded,
        /// which the chevrons rely on by passing 0.
        /// </summary>
        FormattedText Text(string s, Brush brush, double width, double size = 12.5,
            Typeface? face = null)
        {
            var ft = new FormattedText(s, System.Globalization.CultureInfo.CurrentUICulture,
                FlowDirection.LeftToRight, face ?? Face, size, brush,
                VisualTreeHelper.GetDpi(this).PixelsPerDip)
            { MaxLineCount = 1, Trimming = TextTrimming.CharacterEllipsis };
            if (width > 1) ft.MaxTextWidth = width;
            return ft;
        }

        protected override void OnRender(DrawingContext dc)
        {
            double w = ActualWidth, h = ActualHeight;
            // The transparent fill makes the whole surface hit-testable, so mouse events also fire
            // over blank areas.
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, w, h));
            if (w < 40 || h < HeaderHeight) return;

            var cols = _owner._columns;
            // Column lefts: fixed widths first, then the flexible columns split what's left.
            double fixedWidth = cols.Where(c => c.Width > 0).Sum(c => c.Width);
            // For example, with w = 800 and widths 300, 0 and -2: fixed width is 300 and there are
            // 3 flexible units, so the remaining 500 splits into 166.7 and 333.3. Flexible space
            // never drops below 60, so columns can run past the right edge.
            double flexUnits = cols.Where(c => c.Width <= 0).Sum(c => c.Width < 0 ? -c.Width : 1);
            var flex = Math.Max(60, w - fixedWidth);
            var left = new double[cols.Length + 1];
            for (var i = 0; i < cols.Length; i++)
                left[i + 1] = left[i] + (cols[i].Width > 0 ? cols[i].Width : flex * (cols[i].Width < 0 ? -cols[i].Width : 1) / flexUnits);

            // Headers.
            for (var i = 0; i < cols.Length; i++)
            {
                // The 20 px removed is Pad on each side; headers narrower than 4 px are skipped.
                var width = left[i + 1] - left[i] - 20;
                if (width < 4) continue;
                var ft = Text(cols[i].Header, Kit.Dim, width, 11.5, Bold);
                dc.DrawText(ft, new Point(cols[i].Right ? left[i + 1] - Pad - ft.Width : left[i] + Pad,
                    (HeaderHeight - ft.Height) / 2));
            }
            dc.DrawRectangle(Kit.Line, null, new Rect(0, HeaderHeight - 1, w, 1));

            if (_owner._count == 0)
            {
                dc.DrawText(Text(_owner.Empty, Kit.Faint, w - 20), new Point(Pad, HeaderHeight + 10));
                return;
            }

            // The clip keeps the partly visible bottom row from drawing past the surface. The
            // empty-list return above comes before this push, so it needs no Pop.
            dc.PushClip(new RectangleGeometry(new Rect(0, HeaderHeight, w, h - HeaderHeight)));
            var rowH = _owner.RowHeight;
            // A fractional scroll value is floored, so rows always align to the header's bottom
            // edge.
            var first = (int)Math.Floor(_owner._scroll.Value);
            for (var index = first; index < _owner._count; index++)
            {
                var y = HeaderHeight + (index - first) * rowH;
                if (y > h) break;
                var row = _owner._get(index);
                // The selection highlight takes priority over the hover highlight.
                if (index == _owner.Selected)
                    dc.DrawRoundedRectangle(Kit.Selected, null, new Rect(2, y + 1, w - 4, rowH - 2), 5, 5);
                else if (index == _owner._hover)
                    dc.DrawRoundedRectangle(Kit.Hover, null, new Rect(2, y + 1, w - 4, rowH - 2), 5, 5);

                for (var col = 0; col < cols.Length && col < row.Cells.Length; col++)
                {
                    var x = left[col] + Pad;
                    var right = left[col + 1] - Pad;
                    if (col == 0)
                    {
                        // Only the first column gets the indent, the expander space and the
                        // swatch. The expander space is reserved even without a chevron, so text
                        // lines up across rows.
                        x += row.Indent * IndentStep;
                        if (row.Expanded is { } open)            // expander
                        {
                            var chev = Text(open ? "\uE70D" : "\uE76C", Kit.Dim, 0, 9, Glyphs);
                            dc.DrawText(chev, new Point(x + 2, y + (rowH - chev.Height) / 2));
                        }
                        x += ExpanderWidth;
                        if (row.Swatch is not null)              // colour chip
                        {
                            dc.DrawRoundedRectangle(row.Swatch, null,
                                new Rect(x, y + (rowH - 10) / 2, 10, 10), 2.5, 2.5);
                            x += 17;
                        }
                    }
                    // The bar spans the cell and its fill is capped at a ratio of 1; the text
                    // above it is raised by 3 px to make room.
                    if (col == _owner.BarColumn && row.Bar >= 0)     // a thin ratio bar
                    {
                        var barW = Math.Max(0, right - x);
                        dc.DrawRoundedRectangle(Kit.Panel2, null, new Rect(x, y + rowH - 7, barW, 3), 1.5, 1.5);
                        dc.DrawRoundedRectangle(Kit.Accent, null,
                            new Rect(x, y + rowH - 7, barW * Math.Min(1, row.Bar), 3), 1.5, 1.5);
                    }
                    // The bar is drawn before this check, so a row with an empty cell can still
                    // show its bar.
                    if (right - x < 6 || row.Cells[col].Length == 0) continue;
                    // Brush order: the accent cell's brush, then the first column's Color or
                    // Kit.Fg, and Kit.Dim for other columns.
                    var brush = col == row.AccentColumn && row.AccentColor is not null ? row.AccentColor
                        : col == 0 ? row.Color ?? Kit.Fg : Kit.Dim;
                    var ft = Text(row.Cells[col], brush, right - x);
                    var ty = y + (rowH - ft.Height) / 2 - (col == _owner.BarColumn && row.Bar >= 0 ? 3 : 0);
                    // Right-aligned text ends at the column's inner right edge, using the measured
                    // text width.
                    dc.DrawText(ft, new Point(cols[col].Right ? right - ft.Width : x, ty));
                }
            }
            // Pops the row clip pushed before the loop.
            dc.Pop();
        }
    }
}
