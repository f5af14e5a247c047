/*
 * Three WPF pages that show the scan held in Session.Scan: a filtered list of the largest files, a
 * split of bytes on disk by kind and by age, and a list of space hogs and build or package
 * folders. Each page rebuilds its content in Refresh and falls back to an empty state when there
 * is no scan. FilesPage keeps its filtered (dir, file) pairs in _files, so row indexes from the
 * list's open and menu events and the CSV export all refer to the same rows. HogsPage measures
 * hogs on a background task and drops results that arrive after a newer refresh or a scan change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Atlas.Core;

namespace Atlas.Ui;

public sealed class FilesPage : PageBase
{
    public override string Title => "Largest files";
    public override bool Fills => true;

    private readonly RowList _list = new([
        new RowList.Column("File", -1.1),
        new RowList.Column("Folder", -1.6),
        new RowList.Column("Size on disk", 104, Right: true),
        new RowList.Column("Size", 92, Right: true),
        new RowList.Column("Kind", 92),
        new RowList.Column("Last modified", 108, Right: true)]);
    private readonly TextBlock _note = Kit.T("", 12, Kit.Good);
    private readonly TextBlock _count = Kit.T("", 12.5, Kit.Dim, italic: true);

    /// <summary>
    /// Minimum size on disk for each size pill, indexed by _size; the pill "100 MB +" has value 2,
    /// which gives 100 &lt;&lt; 20 = 104,857,600 bytes.
    /// </summary>
    private static readonly long[] Sizes = [0, 10 << 20, 100 << 20, 1L << 30, 10L << 30];
    /// <summary>
    /// A value of -1 in _kind or _age means no filter; otherwise _kind is a category index and _age
    /// indexes scan.Cut. The starting values match the pills' initial selections.
    /// </summary>
    private int _size, _kind = -1, _age = -1;
    /// <summary>
    /// Replaced on every Load; index i here is row i of _list, because SetRows is given
    /// _files.Count rows.
    /// </summary>
    private List<(DirNode dir, FileEntry file)> _files = [];

    public FilesPage()
    {
        var kinds = new List<(string, int)> { ("All kinds", -1) };
        // The pill value is the category index, which Load compares with f.Cat.
        for (int i = 0; i < 7; i++) kinds.Add((Cat.Names[i], i));

        var export = Kit.Ghost("Export this list (CSV)");
        // The lambda reads _files when clicked, so the export holds whatever filtered list is on
        // screen at that moment.
        export.Click += (_, _) => Kit.RunExport(_note, "atlas-largest-files", "files", f => Export.Files(_files, f));

        var top = Kit.Card(Kit.Stack(10,
            Kit.Pills(kinds.ToArray(), -1, v => { _kind = v; Load(); }),
            Kit.Bar(Kit.Inline(18,
                Kit.Pills([("Any size", 0), ("10 MB +", 1), ("100 MB +", 2), ("1 GB +", 3), ("10 GB +", 4)],
                    0, v => { _size = v; Load(); }),
                Kit.Pills([("Any age", -1), ("1 year old +", 0), ("2 years +", 1), ("5 years +", 2)],
                    -1, v => { _age = v; Load(); })),
                export, _note),
            _count), 14);
        top.Margin = new Thickness(0, 0, 0, 12);
        var content = new DockPanel();
        DockPanel.SetDock(top, Dock.Top);
        content.Children.Add(top);
        content.Children.Add(Kit.Card(_list, 6));
        Content = content;

        // i indexes _files, which holds the same rows the list was last given.
        _list.Opened += i => Actions.Reveal(Tree.PathOf(_files[i].dir, _files[i].file));
        _list.Menu += i =>
        {
            var menu = Actions.Menu(new Target(_files[i].dir, _files[i].file), MapPage.ShowOnMap);
            // The menu is placed relative to the page because the row element is not passed here.
            menu.PlacementTarget = this;
            menu.IsOpen = true;
        };
    }

    public override void Refresh() => Load();

    private void Load()
    {
        var scan = Session.Scan;
        _note.Text = "";
        if (scan == null)
        {
            // Clearing _files keeps rows from an earlier scan from being opened or exported after
            // the scan is gone.
            _files = [];
            _list.Empty = "Nothing scanned yet. Scan a drive or folder on the Map page.";
            _list.SetRows(0, _ => new RowList.Row(), -1);
            _count.Text = "";
            return;
        }
        long min = Sizes[_size];
        // With no age filter, long.MaxValue lets every file pass the strict Modified < cut test;
        // otherwise only files modified before scan.Cut[_age] pass.
        long cut = _age < 0 ? long.MaxValue : scan.Cut[_age];
        // The size filter tests Alloc (size on disk), not Size, and the result is capped at 1,000
        // entries.
        _files = Tree.LargestFiles(scan,
            f => (_kind < 0 || f.Cat == _kind) && f.Alloc >= min && f.Modified < cut, 1000);
        _list.Empty = "No file in this scan matches these filters.";
        _list.SetRows(_files.Count, i =>
        {
            var (dir, f) = _files[i];
            return new RowList.Row
            {
                Cells = [f.Name, Tree.PathOf(dir), Fmt.Size(f.Alloc), Fmt.Size(f.Size),
                         Cat.Names[f.Cat], Fmt.Date(f.Modified)],
                Swatch = Kit.CatBrush[f.Cat],
            };
        }, -1);
        // The total is summed over the listed files only, so once the 1,000 cap is reached it
        // leaves out any further matches. Exactly 1,000 matches also produces the "1,000 largest"
        // wording. 1 << 18 is 262,144 bytes.
        _count.Text = (_files.Count >= 1000 ? "The 1,000 largest matching files" : $"{_files.Count:N0} matching files")
            + $", {Fmt.Size(_files.Sum(f => f.file.Alloc))} on disk together. "
            + $"Files under {Fmt.Size(1 << 18)} are counted in their folder but not listed one by one. " +
            "Double-click a file to see it in Explorer; right-click for more.";
    }
}

public sealed class BreakdownPage : PageBase
{
    public override string Title => "Kinds and age";

    /// <summary>
    /// _body and _empty are stacked together, and Refresh shows exactly one of them.
    /// </summary>
    private readonly StackPanel _body;
    private readonly StackPanel _kinds = new(), _ages = new();
    private readonly Border _empty = Kit.NoScan();

    public BreakdownPage()
    {
        _body = Kit.Stack(14,
            Kit.Titled("By kind of file", _kinds),
            Kit.Titled("By age", Kit.Stack(12, _ages,
                Kit.T("Age is the date a file was last modified. Each line includes the ones below it: a file untouched for five years is also untouched for one.",
                    12, Kit.Faint, italic: true))));
        Content = Kit.Stack(0, _empty, _body);
    }

    // One bar line: swatch, name, bytes, a meter, the percentage, and a note.
    private static Grid Line(Brush? swatch, string name, long bytes, long total, string note)
    {
        var row = new Grid { Margin = new Thickness(0, 0, 0, 12) };
        // A width of 0 makes the meter column a star column that takes the leftover space; the
        // other four widths are fixed pixels.
        foreach (var w in new double[] { 190, 110, 0, 70, 240 })
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = w > 0 ? new GridLength(w) : new GridLength(1, GridUnitType.Star) });
        // A zero total gives a fraction of 0 instead of NaN; 2 GB out of 8 GB gives 0.25, which
        // the meter receives as 25.
        double frac = total > 0 ? (double)bytes / total : 0;

        // Age lines pass a null swatch and so get just the name, with no gap.
        var label = swatch != null
            ? Kit.Inline(9, Kit.Swatch(swatch), Kit.T(name, 13.5))
            : Kit.Inline(0, Kit.T(name, 13.5));
        var size = Kit.T(Fmt.Size(bytes), 13.5, null, true); size.HorizontalAlignment = HorizontalAlignment.Right;
        var meter = new Meter(8) { Margin = new Thickness(18, 0, 12, 0), VerticalAlignment = VerticalAlignment.Center };
        meter.Set(frac * 100, swatch);
        var pct = Kit.T(Fmt.Pct(frac), 12.5, Kit.Dim);
        var extra = Kit.T(note, 12.5, Kit.Dim);
        var cells = new UIElement[] { label, size, meter, pct, extra };
        for (int i = 0; i < cells.Length; i++)
        {
            ((FrameworkElement)cells[i]).VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(cells[i], i);
            row.Children.Add(cells[i]);
        }
        return row;
    }

    public override void Refresh()
    {
        var scan = Session.Scan;
        _empty.Visibility = scan == null ? Visibility.Visible : Visibility.Collapsed;
        _body.Visibility = scan == null ? Visibility.Collapsed : Visibility.Visible;
        _kinds.Children.Clear();
        _ages.Children.Clear();
        if (scan == null) return;
        // Every share on this page is a fraction of the root's size on disk.
        long total = scan.Root.Alloc;

        // The seven category indexes are sorted by bytes, largest first. Because j is the category
        // index, the brush, name, bytes and count all come from the same slot.
        foreach (int j in Enumerable.Range(0, 7).OrderByDescending(c => scan.TypeAlloc[c]))
            _kinds.Children.Add(
                Line(Kit.CatBrush[j], Cat.Names[j], scan.TypeAlloc[j], total, $"{scan.TypeCount[j]:N0} files"));
        _kinds.Children.Add(Kit.T(
            $"Shares are of the {Fmt.Size(total)} on disk that this scan found in {scan.RootPath}. " +
            "A file's kind comes from its extension; anything not recognised is Other.",
            12, Kit.Faint, italic: true));

        string[] name = ["Not modified in over 1 year", "Not modified in over 2 years", "Not modified in over 5 years"];
        // scan.Old[j] holds the bytes older than each threshold. The lines nest inside one
        // another, so only the first one carries a note.
        for (int j = 0; j < 3; j++)
            _ages.Children.Add(Line(null, name[j], scan.Old[j], total, j == 0 ? "of everything scanned" : ""));
    }
}

public sealed class HogsPage : PageBase
{
    public override string Title => "Space hogs";

    private readonly StackPanel _body;
    private readonly StackPanel _hogs = new(), _groups = new(), _folders = new();
    private readonly Border _empty = Kit.NoScan();
    /// <summary>
    /// A counter that marks the latest LoadHogs call; older calls see it has changed and discard
    /// their results.
    /// </summary>
    private int _run;

    public HogsPage()
    {
        _body = Kit.Stack(14,
            Kit.Titled("The usual suspects", _hogs),
            Kit.Titled("Build and package folders", Kit.Stack(14, _groups, _folders,
                Kit.T("These hold downloaded packages and build output that the project's own tools recreate. " +
                      "Atlas only lists them; whether a project is finished with is yours to judge.",
                    12, Kit.Faint, italic: true))));
        Content = Kit.Stack(0, _empty, _body);
    }

    /// <summary>
    /// A clickable text that runs its action when the left button is released over it.
    /// </summary>
    private static TextBlock Link(string text, Action run)
    {
        var t = Kit.T(text, 12.5, Kit.Accent);
        t.Cursor = Cursors.Hand;
        t.Margin = new Thickness(16, 0, 0, 0);
        t.MouseLeftButtonUp += (_, _) => run();
        return t;
    }

    // Name, a wide detail, a size, and up to two links.
    private static Grid Line(string name, string detail, string size, Brush? sizeColor, params TextBlock[] links)
    {
        var row = new Grid { Margin = new Thickness(0, 0, 0, 14) };
        row.ColumnDefinitions.Add(new ColumnDefinition());
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(250) });
        var two = Kit.Stack(2, Kit.T(name, 13.5, null, true), Kit.T(detail, 12, Kit.Dim, italic: true));
        var amount = Kit.T(size, 13.5, sizeColor, true); amount.HorizontalAlignment = HorizontalAlignment.Right;
        var how = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
        foreach (var t in links) how.Children.Add(t);
        Grid.SetColumn(amount, 1);
        Grid.SetColumn(how, 2);
        row.Children.Add(two);
        row.Children.Add(amount);
        row.Children.Add(how);
        return row;
    }

    private async Task LoadHogs(ScanResult scan)
    {
        int run = ++_run;
        List<Hog> found;
        // Hogs.Find runs on the thread pool. A failure is logged and treated as an empty list, so
        // the placeholder is still replaced.
        try { found = await Task.Run(() => Hogs.Find(scan)); }
        catch (Exception e) { Log.Write("Space hogs: " + e); found = []; }
        // A later Refresh or a different scan makes these results stale, and drawing them would
        // overwrite the newer view.
        if (run != _run || Session.Scan != scan) return;

        // Removes the "Measuring…" placeholder that Refresh added.
        _hogs.Children.Clear();
        foreach (var h in found.OrderByDescending(h => h.Bytes))
        {
            // A negative Bytes value means no size was measured. The size column then shows Note
            // in the faint brush, and the item count and note are left out of the detail.
            string how = h.Detail + (h.Path != null ? "  " + h.Path : "");
            if (h.Bytes >= 0 && h.Files > 0) how += $"  ·  {h.Files:N0} {(h.Files == 1 ? "item" : "items")}";
            if (h.Bytes >= 0 && h.Note != "") how += "  ·  " + h.Note;
            _hogs.Children.Add(Line(h.Name, how,
                h.Bytes >= 0 ? Fmt.Size(h.Bytes) : h.Note, h.Bytes >= 0 ? Kit.Fg : Kit.Faint,
                Links(scan, h.Path)));
        }
        // The footnote appears when the scan is not a whole drive or any hog path lies outside the
        // root; the prefix test ignores case.
        if (!scan.WholeDrive || found.Exists(h => h.Path != null && !h.Path.StartsWith(scan.RootPath, StringComparison.OrdinalIgnoreCase)))
            _hogs.Children.Add(Kit.T($"Places outside {scan.RootPath} were measured separately just now, so they are not on the map.",
                12, Kit.Faint, italic: true));
    }

    private static TextBlock[] Links(ScanResult scan, string? path)
    {
        var links = new List<TextBlock>();
        // With no path there is nothing to show or open.
        if (path == null) return [];
        // The map link appears only when the path is a node in this scan. The Explorer link
        // depends on what exists on disk when the row is built: a folder is opened, a file is
        // revealed.
        var node = Tree.Find(scan, path);
        if (node != null) links.Add(Link("Show on the map", () => MapPage.ShowOnMap(node)));
        if (Directory.Exists(path)) links.Add(Link("Open in Explorer", () => Actions.Open(path)));
        else if (File.Exists(path)) links.Add(Link("Show in Explorer", () => Actions.Reveal(path)));
        return links.ToArray();
    }

    public override void Refresh()
    {
        var scan = Session.Scan;
        _empty.Visibility = scan == null ? Visibility.Visible : Visibility.Collapsed;
        _body.Visibility = scan == null ? Visibility.Collapsed : Visibility.Visible;
        _hogs.Children.Clear();
        _groups.Children.Clear();
        _folders.Children.Clear();
        if (scan == null) return;

        _hogs.Children.Add(Kit.T("Measuring…", 12.5, Kit.Faint));
        // Not awaited, so the build-folder table below fills in straight away while the hogs are
        // measured.
        _ = LoadHogs(scan);

        var folders = Hogs.BuildFolders(scan);
        // Returning early leaves _folders empty, so neither a caption nor per-folder lines appear.
        if (folders.Count == 0)
        {
            _groups.Children.Add(Kit.T("None found in this scan.", 12.5, Kit.Faint));
            return;
        }
        var table = new Table(("Kind", 2.4, false), ("Folders", .6, true), ("Files", .8, true), ("Size on disk", .9, true));
        // Rows are grouped by kind and ordered by total bytes, then a closing total row is added.
        // File counts are summed as long, so two folders of one kind with 100 and 50 files give a
        // row with 2 folders and 150 files.
        table.SetRows(
            folders.GroupBy(b => b.Kind)
                .Select(g => (g.Key, g.Count(), g.Sum(b => (long)b.Files), g.Sum(b => b.Bytes)))
                .OrderByDescending(g => g.Item4)
                .Select(g => new[] { g.Key, g.Item2.ToString("N0"), g.Item3.ToString("N0"), Fmt.Size(g.Item4) })
                .Append(new[] { "All of them", folders.Count.ToString("N0"), folders.Sum(b => (long)b.Files).ToString("N0"), Fmt.Size(folders.Sum(b => b.Bytes)) })
                .ToList(),
            (_, c) => c == 0 || c == 3 ? Kit.Fg : Kit.Dim,
            "Nothing to show yet.");
        _groups.Children.Add(table);
        // Only the first 25 folders in the order BuildFolders returns are listed, and the caption
        // changes once there are more than that.
        _folders.Children.Add(Kit.Caption(folders.Count > 25 ? "The 25 largest" : "Each one"));
        foreach (var f in folders.Take(25))
            _folders.Children.Add(Line(f.Path, $"{f.Kind}  ·  {f.Files:N0} files", Fmt.Size(f.Bytes), Kit.Fg, Links(scan, f.Path)));
    }
}
