namespace Atlas.Ui;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Core = Atlas.Core;
using static Atlas.Ui.Kit;

/// <summary>
/// The drive map. Folders are nested boxes with their name and size written in the corner; files and
/// anything too small to give a box of its own lie as flat rectangles coloured by what kind of file
/// it is. Writes with a DrawingVisual rather than as a forest of FrameworkElements because it has to
/// draw several thousand display blocks for a real disk.
/// </summary>
public sealed class Treemap : FrameworkElement
{
    /// <summary>
    /// A cap on frames to recurse into. Once it is reached, further folders are drawn as flat
    /// blocks.
    /// </summary>
    private const int MaxBlocks = 30000;
    private const double MinSide = 7;
    private const double HeaderHeight = 17;
    private static readonly Typeface Face = new("Segoe UI");
    private static readonly Typeface Bold = new(new FontFamily("Segoe UI"), FontStyles.Normal, FontWeights.SemiBold, FontStretches.Normal);

    /// <summary>A hatched brush for the space of the drive the scan could not see into. Built once and frozen so it is free to paint.</summary>
    private static readonly Brush Hatch = MakeHatch();

    private static Brush MakeHatch()
    {
        // The tile is 8 pixels square. The two short corner strokes continue the diagonal across
        // tile seams so the lines join up.
        var line = new Pen(new SolidColorBrush(Color.FromArgb(70, 0x80, 0x8c, 0x94)), 1.2);
        var marks = new GeometryGroup();
        marks.Children.Add(new LineGeometry(new Point(0, 8), new Point(8, 0)));
        marks.Children.Add(new LineGeometry(new Point(-1, 1), new Point(1, -1)));
        marks.Children.Add(new LineGeometry(new Point(7, 9), new Point(9, 7)));
        var brush = new DrawingBrush(new GeometryDrawing(null, line, marks))
        {
            TileMode = TileMode.Tile,
            Viewport = new Rect(0, 0, 8, 8),
            ViewportUnits = BrushMappingMode.Absolute,
            Viewbox = new Rect(0, 0, 8, 8),
            ViewboxUnits = BrushMappingMode.Absolute,
        };
        // A frozen brush is shared by every render without change notifications.
        brush.Freeze();
        return brush;
    }

    /// <summary>
    /// _overlay is drawn second, so hover marks sit above the map and redraw without laying the map
    /// out again.
    /// </summary>
    private readonly DrawingVisual _map = new(), _overlay = new();
    private readonly List<Block> _blocks = [];
    private readonly List<(Rect, Core.DirNode, int)> _frames = [];

    private Core.ScanResult? _scan;
    private Core.DirNode? _root;
    private bool _dirty = true;
    private Size _laidOut;
    private Block? _hover;
    private Point _mouse;

    /// <summary>A click moves into a box.</summary>
    public event Action<Core.DirNode>? Zoom;
    public event Action<Block>? Menu;

    public Treemap()
    {
        AddVisualChild(_map);
        AddVisualChild(_overlay);
        ClipToBounds = true;
        MinHeight = 120;
        ThemeChanged += Redraw;
        SizeChanged += (_, _) => Redraw();
        MouseMove += (_, e) => { _mouse = e.GetPosition(this); SetHover(BlockAt(_mouse)); };
        MouseLeave += (_, _) => SetHover(null);
        MouseLeftButtonUp += (_, e) => { if (BlockAt(e.GetPosition(this)) is { } b && ZoomTarget(b) is { } t) Zoom?.Invoke(t); };
        MouseRightButtonUp += (_, e) => { if (BlockAt(e.GetPosition(this)) is { } b) Menu?.Invoke(b); };
    }

    protected override int VisualChildrenCount => 2;
    protected override Visual GetVisualChild(int index) => index == 0 ? _map : _overlay;

    public void Show(Core.ScanResult scan, Core.DirNode root)
    {
        _scan = scan;
        _root = root;
        _hover = null;
        Redraw();
    }

    public void Redraw()
    {
        _dirty = true;
        InvalidateVisual();
    }

    protected override void OnRender(DrawingContext dc)
    {
        // A transparent backdrop over the whole area so all of it takes the pointer.
        dc.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
        // The layout is rebuilt only when it is marked dirty or the size has changed; a plain
        // repaint reuses the existing drawings.
        if (_dirty || _laidOut != RenderSize)
        {
            // The flag is cleared first so that the Redraw call made inside the drawing code
            // leaves the next frame dirty.
            _dirty = false;
            _laidOut = RenderSize;
            DrawMap();
            DrawOverlay();
        }
    }

    private FormattedText Text(string s, Brush brush, double width, double size = 11.5, Typeface? face = null)
    {
        var t = new FormattedText(s, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
            face ?? Face, size, brush, VisualTreeHelper.GetDpi(this).PixelsPerDip) { MaxLineCount = 1, Trimming = TextTrimming.CharacterEllipsis };
        if (width > 1) t.MaxTextWidth = width;
        return t;
    }

    private void DrawMap()
    {
        // Both lists are cleared on every layout, so hit-testing never sees rectangles from a
        // previous size or scan.
        _blocks.Clear();
        _frames.Clear();
        using var dc = _map.RenderOpen();
        double w = ActualWidth, h = ActualHeight;
        if (w < 20 || h < 20) return;
        if (_scan is null || _root is null)
        {
            var t = Text("Scan a drive or folder to see its map", Faint, w - 20, 13);
            dc.DrawText(t, new Point((w - t.Width) / 2, (h - t.Height) / 2));
            return;
        }
        Layout(dc, _root, new Rect(0, 0, w, h), 0);
        if (_blocks.Count == 0)
        {
            var t = Text(_root.Denied ? "Windows did not allow this folder to be read" : "This folder takes no space on disk", Faint, w - 20, 13);
            dc.DrawText(t, new Point((w - t.Width) / 2, (h - t.Height) / 2));
        }
    }

    private void Layout(DrawingContext dc, Core.DirNode node, Rect r, int depth)
    {
        var items = new List<Block>();
        if (node.Dirs is not null)
            foreach (var d in node.Dirs)
                if (d.Alloc > 0) items.Add(new(default, BlockKind.Folder, d, null, d.TopCat, d.Alloc, d.FileCount));
        if (node.Files is not null)
            foreach (var f in node.Files)
                if (!f.Link && f.Alloc > 0) items.Add(new(default, BlockKind.File, node, f, f.Cat, f.Alloc, 1));
        for (int c = 0; c < 7; c++)
            if (node.SmallAlloc(c) > 0) items.Add(new(default, BlockKind.SmallFiles, node, null, c, node.SmallAlloc(c), node.SmallCount(c)));
        // Space the drive uses but no file accounts for - overhead, shadow copies, unreadable folders.
        // Shown at the top so it is explained rather than left as the one piece of the disk with no name.
        if (ReferenceEquals(node, _scan!.Root))
            foreach (var e in _scan.Extras) items.Add(new(default, BlockKind.Extra, e, null, -1, e.Alloc, 0));
        if (items.Count == 0) return;

        items.Sort((a, b) => b.Bytes.CompareTo(a.Bytes));

        // Things too small to give a box of their own each would fill a pixel or two and make the map a
        // wall of single-pixel slivers. Draw the biggest ones and fold the rest into one remainder block,
        // which is clicked to zoom further in. The ones this picks are worth at least a couple of pixels.
        double total = items.Sum(i => (double)i.Bytes);
        double scale = r.Width * r.Height / total;
        int cut = items.Count;
        while (cut > 1 && items[cut - 1].Bytes * scale < 14) cut--;
        if (cut < items.Count)
        {
            long rest = 0; long shown = 0;
            for (int c = cut; c < items.Count; c++) { rest += items[c].Bytes; shown++; }
            items.RemoveRange(cut, items.Count - cut);
            items.Add(new(default, BlockKind.Rest, node, null, node.TopCat, rest, shown));
            // The remainder can be bigger than items that were kept, so it is sorted back in;
            // Squarify expects the largest first.
            items.Sort((a, b) => b.Bytes.CompareTo(a.Bytes));
        }

        Squarify(items, r, (item, rect) =>
        {
            // Only folders big enough to hold a frame and something inside get recursed into, and
            // only while under the block cap. Anything else, including an empty folder, is drawn
            // as one flat block that can still be hovered and clicked.
            if (item.Kind == BlockKind.Folder && rect.Width >= 14 && rect.Height >= 14 && _blocks.Count < MaxBlocks && HasParts(item.Dir))
            {
                // A frame for a folder that is itself drawn, so the drive's tree shows as boxes within
                // boxes. The folder's own name and size are written in its corner so the frame reads as
                // a label rather than a leftover border; its contents are laid after it, inside.
                dc.DrawRectangle(Panel, new Pen(Line, 1), Snap(rect));
                // Inset 2 pixels on each side so the child boxes leave the frame's border visible.
                var inner = new Rect(rect.X + 2, rect.Y + 2, Math.Max(0, rect.Width - 4), Math.Max(0, rect.Height - 4));
                if (rect.Width >= 76 && rect.Height >= 46)
                {
                    string size = Core.Fmt.Size(item.Bytes);
                    var label = Text(item.Dir.Name, Fg, inner.Width - 8, 11, Bold);
                    dc.DrawText(label, new Point(inner.X + 3, inner.Y));
                    // The size is written only when 60 pixels are left after the name, so the two
                    // never overlap.
                    if (label.Width + 60 < inner.Width)
                    {
                        var sizeText = Text(size, Dim, 0, 11);
                        dc.DrawText(sizeText, new Point(inner.Right - sizeText.Width - 3, inner.Y));
                    }
                    // The header band is taken off the top so that children never draw over the
                    // name and size.
                    inner = new Rect(inner.X, inner.Y + HeaderHeight, inner.Width, Math.Max(0, inner.Height - HeaderHeight));
                }
                // Frames are recorded in the order they are drawn, so nested frames come after
                // their parents. BlockAt walks the list backwards to find the deepest one.
                _frames.Add((rect, item.Dir, depth + 1));
                Layout(dc, item.Dir, inner, depth + 1);
                return;
            }
            Leaf(dc, item with { R = rect });
        });
    }

    private static bool HasParts(Core.DirNode d) => d.Dirs is { Count: > 0 } || d.Files is { Count: > 0 } || d.Small is not null;

    /// <summary>Rounding to whole pixels means a shared border always lands on the same pixel edge for the box
    /// on either side, so neighbouring boxes are always separated rather than merging when they round
    /// differently.</summary>
    private static Rect Snap(Rect r) => new(Math.Round(r.X) + 0.5, Math.Round(r.Y) + 0.5, Math.Max(0, Math.Round(r.Width) - 1), Math.Max(0, Math.Round(r.Height) - 1));

    private void Leaf(DrawingContext dc, Block b)
    {
        _blocks.Add(b);
        var r = b.R;
        // The block is registered before this check, so even slivers under a pixel are found by
        // hover and click.
        if (r.Width < 1 || r.Height < 1) return;
        var brush = b.Kind == BlockKind.Extra
            ? (b.Dir.Name == "File system overhead" ? Overhead : Hidden)
            : CatBrush[Math.Clamp(b.Cat, 0, 6)];
        // Half-pixel inset and a one-pixel shrink leave a hairline gap between neighbours. The 0.5
        // floor keeps a sub-pixel block from disappearing.
        var rect = new Rect(r.X + 0.5, r.Y + 0.5, Math.Max(0.5, r.Width - 1), Math.Max(0.5, r.Height - 1));
        if (b.Kind is BlockKind.SmallFiles or BlockKind.Rest) dc.PushOpacity(0.62);
        dc.DrawRectangle(brush, null, rect);
        if (b.Kind is BlockKind.SmallFiles or BlockKind.Rest) dc.Pop();
        // Space nothing in the scan accounts for is marked so it cannot be mistaken for a file.
        if (b.Kind == BlockKind.Extra)
            dc.DrawRectangle(Hatch, null, rect);
        // Text goes only where at least a name line fits, and the size only where a second line
        // fits.
        if (r.Width < 54 || r.Height < HeaderHeight) return;
        var ink = b.Kind == BlockKind.Extra ? Fg : OnCat;
        var name = Text(Label(b), ink, r.Width - 8, 11);
        dc.DrawText(name, new Point(r.X + 4, r.Y + 2));
        if (r.Height >= 32) dc.DrawText(Text(Core.Fmt.Size(b.Bytes), ink, r.Width - 8, 10.5), new Point(r.X + 4, r.Y + 15));
    }

    private static string Label(Block b) => b.Kind switch
    {
        BlockKind.File => b.File!.Name,
        BlockKind.SmallFiles => $"{b.Count:N0} small {Core.Cat.Names[b.Cat].ToLowerInvariant()} files",
        BlockKind.Rest => $"{b.Count:N0} smaller items",
        _ => b.Dir.Name,
    };

    /// <summary>Bruls, Huizing and van Wijk. Greedy rows laid against the shorter side, recursively.</summary>
    private static void Squarify(List<Block> items, Rect r, Action<Block, Rect> place)
    {
        double total = items.Sum(i => (double)i.Bytes);
        if (total <= 0 || r.Width <= 0 || r.Height <= 0) return;
        double scale = r.Width * r.Height / total;
        int i = 0;
        while (i < items.Count)
        {
            double side = Math.Min(r.Width, r.Height);
            if (side <= 0) return;
            double row = 0, worst = double.MaxValue;
            double first = items[i].Bytes * scale;
            int j = i;
            for (; j < items.Count; j++)
            {
                double a = items[j].Bytes * scale;
                double sum = row + a;
                // Worst aspect ratio of the row if item j joins it. The largest piece is the
                // first, since items arrive sorted by size, and the smallest is the one just
                // added. The floor on a keeps a zero-byte item from dividing by zero.
                double w = Math.Max(side * side * first / (sum * sum), sum * sum / (side * side * Math.Max(a, 1e-9)));
                // The row always takes its first item, so every pass moves i forward and the loop
                // ends; after that an item is added only while the row's worst ratio does not get
                // worse.
                if (j > i && w > worst) break;
                worst = w;
                row = sum;
            }
            bool wide = r.Width >= r.Height;
            // The strip is capped at what is left of the box so floating-point drift cannot push
            // the last row past the edge.
            double strip = Math.Min(row / side, wide ? r.Width : r.Height);
            double along = 0;
            for (int k = i; k < j; k++)
            {
                // Each item's share of the row's length. For example, a row of 300 and 100 square
                // pixels against a side of 40 gives extents of 30 and 10.
                double extent = row > 0 ? items[k].Bytes * scale / row * side : 0;
                place(items[k], wide
                    ? new Rect(r.X, r.Y + along, strip, extent)
                    : new Rect(r.X + along, r.Y, extent, strip));
                along += extent;
            }
            r = wide ? new Rect(r.X + strip, r.Y, Math.Max(0, r.Width - strip), r.Height)
                     : new Rect(r.X, r.Y + strip, r.Width, Math.Max(0, r.Height - strip));
            i = j;
        }
    }

    // ---- pointer --------------------------------------------------------------------

    private Block? BlockAt(Point p)
    {
        // Leaf blocks are checked before frames because they sit on top. Blocks never overlap, so
        // the first hit is the only one.
        foreach (var b in _blocks)
            if (b.R.Contains(p)) return b;
        // Between the drawn blocks there is the frames of the folders that could not be drawn as blocks
        // of their own. The top one containing the point is the folder under the pointer.
        for (int i = _frames.Count - 1; i >= 0; i--)
            if (_frames[i].Item1.Contains(p))
            {
                var d = _frames[i].Item2;
                // A new block is built around the frame's folder so the hover and zoom code can
                // treat the frame like any other folder block.
                return new Block(_frames[i].Item1, BlockKind.Folder, d, null, d.TopCat, d.Alloc, d.FileCount);
            }
        return null;
    }

    /// <summary>The folder a click moves into: the scan root's immediate child holding what was clicked.</summary>
    private Core.DirNode? ZoomTarget(Block b)
    {
        // Extra blocks have no real place in the tree, so clicking them does nothing.
        if (b.Kind == BlockKind.Extra || _root is null) return null;
        var d = b.Dir;
        while (d.Parent is not null && !ReferenceEquals(d.Parent, _root)) d = d.Parent;
        // A folder with nothing in it would zoom to an empty map, so it is not offered as a
        // target.
        return !ReferenceEquals(d, _root) && ReferenceEquals(d.Parent, _root) && HasParts(d) ? d : null;
    }

    private void SetHover(Block? b)
    {
        // The record is compared by rectangle and kind rather than by reference, because BlockAt
        // creates a fresh block for a frame on every move.
        bool rebuild = _hover?.R != b?.R || _hover?.Kind != b?.Kind;
        _hover = b;
        Cursor = b is { } hb && ZoomTarget(hb) is not null ? Cursors.Hand : Cursors.Arrow;
        // Redrawn on every move while something is hovered, so the tooltip follows the pointer.
        if (rebuild || b is not null) DrawOverlay();
    }

    private void DrawOverlay()
    {
        using var dc = _overlay.RenderOpen();
        if (_hover is not { } b || _scan is null) return;
        double w = ActualWidth, h = ActualHeight;

        // Outline the folder a click would open, over the whole of it rather than the one
        // rectangle under the pointer, which may be a small folder inside it.
        if (ZoomTarget(b) is { } target)
            foreach (var (fr, d, _) in _frames)
                if (ReferenceEquals(d, target)) dc.DrawRectangle(null, new Pen(Fg, 1.5), Snap(fr));
        dc.DrawRectangle(null, new Pen(Fg, 2), new Rect(b.R.X + 1, b.R.Y + 1, Math.Max(0, b.R.Width - 2), Math.Max(0, b.R.Height - 2)));

        // Tooltip width is capped at 520 pixels and also kept 40 pixels narrower than the control.
        var lines = Describe(b).Select((l, i) => Text(l, i == 0 ? Fg : Dim, Math.Min(520, w - 40), i == 0 ? 12.5 : 11.5, i == 0 ? Bold : Face)).ToList();
        double tw = lines.Max(t => t.Width) + 22, th = lines.Sum(t => t.Height + 3) + 14;
        // Flip the tooltip to the left of the pointer, or above it, when it would run past the
        // right or bottom edge. The value 2 keeps it on screen.
        double x = _mouse.X + 16 + tw > w ? Math.Max(2, _mouse.X - 12 - tw) : _mouse.X + 16;
        double y = _mouse.Y + 18 + th > h ? Math.Max(2, _mouse.Y - 10 - th) : _mouse.Y + 18;
        dc.DrawRoundedRectangle(Panel2, new Pen(Line, 1), new Rect(x, y, tw, th), 6, 6);
        double yy = y + 7;
        foreach (var t in lines) { dc.DrawText(t, new Point(x + 11, yy)); yy += t.Height + 3; }
    }

    private List<string> Describe(Block b)
    {
        var l = new List<string>();
        // At the drive root the extra space is added to the total so the percentages match the
        // area drawn, since Extra blocks are laid out only there.
        string pct = _root is { Alloc: > 0 } ? "  ·  " + Core.Fmt.Pct((double)b.Bytes / (_root.Alloc + (ReferenceEquals(_root, _scan!.Root) ? _scan.Extras.Sum(e => e.Alloc) : 0))) + " of this view" : "";
        switch (b.Kind)
        {
            case BlockKind.File:
                l.Add(b.File!.Name);
                l.Add(Core.Tree.PathOf(b.Dir));
                l.Add($"{Core.Fmt.Size(b.File.Alloc)} on disk  ·  {Core.Fmt.Size(b.File.Size)} in size{pct}");
                l.Add(Core.Cat.Names[b.File.Cat] + "  ·  modified " + Core.Fmt.Date(b.File.Modified));
                break;
            case BlockKind.SmallFiles:
                l.Add($"{b.Count:N0} small {Core.Cat.Names[b.Cat].ToLowerInvariant()} files");
                l.Add(Core.Tree.PathOf(b.Dir));
                l.Add(Core.Fmt.Size(b.Bytes) + " on disk" + pct);
                l.Add("Files under " + Core.Fmt.Size(262144d) + " are grouped by kind rather than drawn one by one.");
                break;
            case BlockKind.Rest:
                l.Add($"{b.Count:N0} smaller items");
                l.Add(Core.Tree.PathOf(b.Dir));
                l.Add(Core.Fmt.Size(b.Bytes) + " on disk" + pct);
                l.Add("Too small to draw separately at this zoom. Click the folder to look closer.");
                break;
            case BlockKind.Extra:
                l.Add(b.Dir.Name);
                l.Add(Core.Fmt.Size(b.Bytes) + pct);
                l.Add(b.Dir.Name == "File system overhead"
                    ? "Folder indexes, alternate data streams and other space NTFS uses for itself."
                    : b.Dir.Name == "Moved to the Recycle Bin since this scan"
                        ? "Still on the drive until the Recycle Bin is emptied."
                        : "Used according to Windows, but not in any file this scan could list:");
                if (b.Dir.Name == "Not visible to this scan")
                    l.Add(_scan!.Method == "mft"
                        ? "shadow copies and restore points, and space reserved by the file system."
                        : "folders that refused access, restore points, and the file system's own tables.");
                break;
            default:
                l.Add(b.Dir.Name);
                l.Add(Core.Tree.PathOf(b.Dir));
                l.Add($"{Core.Fmt.Size(b.Dir.Alloc)} on disk  ·  {Core.Fmt.Size(b.Dir.Size)} in size{pct}");
                // DirCount + 1 counts the folder itself along with its subfolders.
                l.Add($"{b.Dir.FileCount:N0} files in {b.Dir.DirCount + 1:N0} folders"
                    + (b.Dir.Denied ? "  ·  access denied" : b.Dir.DeniedCount > 0 ? $"  ·  {b.Dir.DeniedCount:N0} folders inside could not be read" : ""));
                break;
        }
        return l;
    }
}
