using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Atlas.Core;
using Microsoft.Win32;
using Brushes = System.Windows.Media.Brushes;

namespace Atlas.Ui;

/// <summary>The page that answers "where did the space go?".  Pick something,
/// scan it, then either read down the tree or lay the map out flat; both say
/// the same thing.  Folders that cannot be read are said to be unexplained,
/// never counted as free space.</summary>
public sealed class MapPage : PageBase
{
    public override string Title => "Map";
    public override bool Fills => true;                 // tree and map share the window, each scrolls itself

    private readonly StackPanel _locations = new() { Orientation = Orientation.Horizontal };
    private readonly Button _scan = new() { Content = "Scan" };
    private readonly Button _fast = Kit.Ghost("Fast scan (administrator)");
    private readonly Button _cancel = Kit.Ghost("Cancel");
    private readonly Button _choose = Kit.Ghost("Choose folder…");
    private readonly TextBlock _progress = Kit.T("", 12.5, Kit.Dim);
    private readonly TextBlock _current = Kit.T("", 11.5, Kit.Faint);
    private readonly TextBlock _message = Kit.T("", 12.5, Kit.Dim, wrap: true);
    private readonly Meter _meter = new(4) { Margin = new Thickness(0, 8, 0, 0) };

    private readonly Stat _used = new("Used, according to Windows", 16);
    private readonly Stat _found = new("Found by this scan", 16);
    private readonly Stat _hidden = new("Not visible to this scan", 16);
    private readonly Stat _denied = new("Could not be read", 16);
    private readonly Border _summary;

    private readonly StackPanel _crumbs = new() { Orientation = Orientation.Horizontal };
    private readonly TextBlock _exportNote = Kit.T("", 12, Kit.Good, wrap: true);

    private readonly RowList _tree = new(new[]
    {
        new RowList.Column("Folder", -1, false),
        new RowList.Column("Size on disk", 88, true),
        new RowList.Column("% of parent", 82, true),
        new RowList.Column("Files", 68, true),
        new RowList.Column("Last modified", 96, true),
    }) { BarColumn = 2 };
    private readonly Treemap _map = new();
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromMilliseconds(150) };

    /// <summary>The tree's visible rows, in order: parents before children,
    /// depth-first.  A row holds no line number of its own; its position in this
    /// list is its line, so collapsing a branch is editing the list.</summary>
    private sealed class TreeRow
    {
        public DirNode Node = null!;
        public int Depth;
        public bool Expanded;
    }
    private readonly List<TreeRow> _rows = new();

    private string _location = "";                      // what the location boxes show
    private string? _folder;                            // the folder part of that, remembered for next time
    private DirNode? _focus;                            // what the map is zoomed into; for the export

    private static MapPage? _instance;
    public static void ShowOnMap(DirNode node)
    {
        // The page is navigated to before the node is focused, so the focus lands on the page that
        // is about to be shown.
        Kit.Navigate?.Invoke("Map");
        _instance?.Focus(node, fromTree: false);
    }

    public MapPage()
    {
        // The most recently built page is the one that ShowOnMap reaches. Until a page exists,
        // ShowOnMap only navigates.
        _instance = this;
        _scan.Click += (_, _) => Start(false);
        _fast.Click += (_, _) => Start(true);
        _fast.ToolTip = "Reads the drive's file table directly, which is several times faster and also sees folders Windows keeps to itself. Windows asks for administrator permission first. NTFS drives only.";
        _cancel.Click += (_, _) => Session.Cancel();
        _choose.Click += (_, _) => ChooseFolder();
        _cancel.Visibility = Visibility.Collapsed;
        _meter.Visibility = Visibility.Collapsed;

        var splitter = new DockPanel();
        var buttons = Kit.Inline(8, _scan, _fast, _cancel);
        DockPanel.SetDock(buttons, Dock.Right);
        splitter.Children.Add(buttons);
        splitter.Children.Add(Kit.Inline(0, _locations, _choose));
        _progress.Margin = new Thickness(0, 8, 0, 0);
        _message.Margin = new Thickness(0, 8, 0, 0);
        var scanCard = Kit.Card(Kit.Stack(0, splitter, _progress, _current, _meter, _message));

        _summary = Kit.Card(Kit.Row(_used, _found, _hidden, _denied));
        _summary.Margin = new Thickness(0, 10, 0, 0);

        var export = Kit.Ghost("Export folder list (CSV)");
        export.Click += (_, _) =>
        {
            // Taking a local copy fixes the folder that is exported, even if the map moves before
            // the export runs.
            var focus = _focus;
            if (focus != null)
                Kit.RunExport(_exportNote, "atlas-folders", "folders", file => Export.Folders(focus, file));
        };
        var crumbBar = Kit.Bar(_crumbs, export, _exportNote);
        crumbBar.Margin = new Thickness(2, 10, 0, 8);

        var legend = new WrapPanel { Margin = new Thickness(2, 10, 0, 0) };
        for (int i = 0; i < 7; i++)
            AddLegend(Kit.CatBrush[i], Cat.Names[i]);
        AddLegend(Kit.Hidden, "Not visible to the scan");
        legend.Children.Add(Kit.T("Click a folder on the map to look inside it; right-click anything for actions.",
                                  11.5, Kit.Faint));

        // Both panes keep their width when the window shrinks, and the line
        // between them moves.  A fixed split is right on a wide screen and
        // cramped on a narrow one.
        var panes = new Grid();
        // Both panes keep at least 260 pixels, so the splitter can narrow either pane but never
        // hide it.
        panes.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star), MinWidth = 260 });
        panes.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
        panes.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star), MinWidth = 260 });

        var treeCard = Kit.Card(_tree, 6);
        var mapCard = Kit.Card(_map, 6);
        var divider = new GridSplitter { Width = 10, HorizontalAlignment = HorizontalAlignment.Stretch,
            Background = Brushes.Transparent, Cursor = Cursors.SizeWE, FocusVisualStyle = null };
        Grid.SetColumn(divider, 1);
        Grid.SetColumn(mapCard, 2);
        panes.Children.Add(treeCard);
        panes.Children.Add(divider);
        panes.Children.Add(mapCard);

        var page = new DockPanel();
        foreach (var top in new FrameworkElement[] { scanCard, _summary, crumbBar })
        {
            DockPanel.SetDock(top, Dock.Top);
            page.Children.Add(top);
        }
        DockPanel.SetDock(legend, Dock.Bottom);
        page.Children.Add(legend);
        page.Children.Add(panes);
        Content = page;

        _tree.Empty = "Nothing scanned yet. Choose a drive or folder above and press Scan.";
        _tree.Toggled += Toggle;
        _tree.Picked += i => Focus(_rows[i].Node, fromTree: true);
        _tree.Opened += Toggle;
        _tree.Menu += i => ShowMenu(new Target(_rows[i].Node, null));

        _map.Zoom += node => Focus(node, fromTree: false);
        _map.Menu += b => ShowMenu(b.Kind == BlockKind.File ? new Target(b.Dir, b.File) : new Target(b.Dir, null));

        // a timer reads the scanner's counters; nothing on the worker thread
        // touches the page, so it can never be out of step with what is shown
        _timer.Tick += (_, _) => ShowProgress();

        Session.StateChanged += ShowState;
        // The list of locations is read when the page loads, so a drive plugged in since start-up
        // appears.
        Loaded += (_, _) => { LoadLocations(); ShowState(); };

        // One legend entry.  The legend is the one place a colour can be
        // matched to its name, so the swatch and the name always sit together.
        void AddLegend(System.Windows.Media.Brush brush, string name)
        {
            var entry = Kit.Inline(6, Kit.Swatch(brush), Kit.T(name, 11.5, Kit.Dim));
            entry.Margin = new Thickness(0, 0, 16, 0);
            legend.Children.Add(entry);
        }
    }

    public override void Shown() => LoadLocations();

    // ---- what can be scanned ---------------------------------------------------

    private void LoadLocations()
    {
        var volumes = VolumeInfo.Fixed();
        if (_location == "")
        {
            var last = Session.Scan?.RootPath ?? Session.Data.LoadSettings().LastLocation;
            // Only a remembered location that still exists and is not a drive root gets the extra
            // folder entry.
            if ((last ?? "") != "" && !volumes.Exists(d => d.Root.Equals(last, StringComparison.OrdinalIgnoreCase))
                && Directory.Exists(last))
                _folder = last;
            // A missing or vanished location falls back to the first fixed drive, and to an empty
            // location if there are no drives.
            _location = last != "" && Directory.Exists(last) ? last! : volumes.FirstOrDefault()?.Root ?? "";
        }

        _locations.Children.Clear();
        var style = (Style)Application.Current.FindResource("Pill");

        void Add(string label, string path, string tip)
        {
            var button = new RadioButton
            {
                Content = label, Style = style, GroupName = "AtlasLocation",
                IsChecked = path.Equals(_location, StringComparison.OrdinalIgnoreCase),
                ToolTip = tip,
            };
            // Choosing a location only re-enables the buttons. The scan starts only when Scan is
            // pressed.
            button.Checked += (_, _) => { _location = path; ShowState(); };
            _locations.Children.Add(button);
        }

        foreach (var v in volumes)
            Add(v.Root.TrimEnd('\\') + "  " + Fmt.Size(v.Used) + " used", v.Root,
                $"{(v.Label.Length > 0 ? v.Label + "  ·  " : "")}{v.FileSystem}  ·  " +
                $"{Fmt.Size(v.Used)} used of {Fmt.Size(v.Total)}, {Fmt.Size(v.Free)} free");
        if (_folder != null)
            Add(Shorten(_folder), _folder, _folder);
        ShowState();
    }

    /// <summary>
    /// Long paths keep the drive and the tail. For example, a 40-character path becomes 3 + 1 + 28
    /// = 32 characters.
    /// </summary>
    private static string Shorten(string path) =>
        path.Length <= 34 ? path : path[..3] + "…" + path[^28..];

    private void ChooseFolder()
    {
        var dialog = new OpenFolderDialog { Title = "Choose a folder to scan" };
        if (_folder != null && Directory.Exists(_folder))
            dialog.InitialDirectory = _folder;
        if (dialog.ShowDialog() != true)
            return;
        // A drive sits in the drive list already; showing it twice would have
        // the two entries disagree about which one is selected.
        var picked = dialog.FolderName;
        // When the chosen folder is a drive root, it is normalised to the root with its trailing
        // backslash, which is the form the drive list compares against.
        if ((Path.GetPathRoot(picked) ?? "").TrimEnd('\\').Equals(picked.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
            picked = Path.GetPathRoot(picked)!;
        else
            _folder = picked;
        _location = picked;
        LoadLocations();
    }

    /// <summary>
    /// A fast scan applies only to a whole NTFS drive. A folder on an NTFS drive does not qualify,
    /// because the location has to equal its own root.
    /// </summary>
    private bool LocationIsNtfsDrive() =>
        _location.Length > 0 && (Path.GetPathRoot(_location) ?? "").Equals(_location, StringComparison.OrdinalIgnoreCase)
        && VolumeInfo.Read(_location) is { } info && info.Ntfs;

    private void Start(bool fast)
    {
        // A second scan is never started while one is running, and no scan starts without a
        // location.
        if (_location == "" || Session.Scanning)
            return;
        if (fast && !MftScanner.IsElevated())
        {
            // The fast scan reads the drive's file table, which Windows only
            // allows from an administrator: ask, rather than offer a button
            // that can only fail.  The ordinary scan is always the fallback.
            App.RelaunchForFastScan(_location);
            return;
        }
        Session.Start(_location, fast);
    }

    // ---- progress and the two views --------------------------------------------

    private void ShowState()
    {
        bool busy = Session.Scanning;
        _scan.IsEnabled = !busy && _location != "";
        _scan.Opacity = _scan.IsEnabled ? 1 : 0.5;
        _fast.Visibility = !busy && LocationIsNtfsDrive() ? Visibility.Visible : Visibility.Collapsed;
        _fast.Content = MftScanner.IsElevated() ? "Fast scan" : "Fast scan (administrator)";
        _cancel.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        _locations.IsEnabled = _choose.IsEnabled = !busy;

        _message.Text = Session.Message;
        _message.Foreground = Session.MessageIsProblem ? Kit.Bad : Kit.Dim;
        _message.Visibility = Session.Message == "" ? Visibility.Collapsed : Visibility.Visible;

        if (busy)
        {
            _timer.Start();
            ShowProgress();
        }
        else
        {
            _timer.Stop();
            _meter.Visibility = Visibility.Collapsed;
            _current.Visibility = Visibility.Collapsed;
            _progress.Text = "Choose a drive or a folder, then press Scan. Scanning only reads; nothing on the disk is changed.";
            _progress.Visibility = Session.Scan == null ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    private void ShowProgress()
    {
        var p = Session.Progress;
        if (p == null) return;
        _progress.Visibility = Visibility.Visible;
        // The worker keeps writing these 64-bit counters while the timer reads them on the UI
        // thread. Interlocked.Read stops a half-written value from being read.
        _progress.Text = $"Scanning {_location}…   " +
                         $"{Interlocked.Read(in p.Files):N0} files   ·   " +
                         $"{Interlocked.Read(in p.Dirs):N0} folders   ·   " +
                         $"{Fmt.Size(Interlocked.Read(in p.Bytes))}   ·   {Fmt.Span(p.Clock.Elapsed.TotalSeconds)}";
        _current.Text = p.Current;
        _current.Visibility = Visibility.Visible;
        // A negative fraction means the total is unknown, so the meter is hidden rather than shown
        // at zero.
        _meter.Visibility = p.Fraction >= 0 ? Visibility.Visible : Visibility.Collapsed;
        if (p.Fraction >= 0) _meter.Set(p.Fraction * 100, null);
    }

    // ---- the two views over one result -----------------------------------------

    public override void Refresh()
    {
        var scan = Session.Scan;
        _summary.Visibility = scan == null ? Visibility.Collapsed : Visibility.Visible;
        if (scan == null)
        {
            _rows.Clear();
            // Setting zero rows lets the tree show its Empty text instead of rows left over from
            // an earlier result.
            _tree.SetRows(0, _ => new RowList.Row(), -1);
            _map.Show(null, null);
            _crumbs.Children.Clear();
            return;
        }

        // A finished scan is shown for the place it covers, whichever box the
        // user happened to leave filled in.
        if (!_location.Equals(scan.RootPath, StringComparison.OrdinalIgnoreCase))
        {
            _location = scan.RootPath;
            // The folder box is refilled only when the scan was not of a whole drive, so a drive
            // scan never shows up twice.
            if (!scan.WholeDrive) _folder = scan.RootPath;
            LoadLocations();
        }

        // The two figures that are comparable: the scan's total against what
        // Windows reports used.  The difference is said, never hidden.
        string links = scan.LinkCount > 0 ? $"  ·  {scan.LinkCount:N0} hard links counted once" : "";
        // Overhead is added here so that this figure and the used figure from Windows cover the
        // same things.
        _found.Set(Fmt.Size(scan.Root.Alloc + scan.Overhead),
            $"{scan.Root.FileCount:N0} files in {scan.Root.DirCount + 1:N0} folders{links}  ·  " +
            $"{(scan.Method == "mft" ? "fast scan" : "ordinary scan")}, {Fmt.Span(scan.Seconds)}");
        if (scan.WholeDrive)
        {
            _used.Set(Fmt.Size(scan.VolUsed), $"{scan.DriveRoot.TrimEnd('\\')} holds {Fmt.Size(scan.VolTotal)}, {Fmt.Size(scan.VolFree)} free");
            // The gap can come out negative when the scan counts more than Windows reports, and
            // that case gets its own wording.
            long gap = scan.Unexplained;
            if (gap >= 0)
                _hidden.Set(Fmt.Size(gap), scan.Method == "mft"
                    ? "Shadow copies, restore points and reserved space"
                    : "Protected folders, restore points and the file system's own tables",
                    gap > 0 ? Kit.Watch : null);
            else
                _hidden.Set(Fmt.Size(gap), "The scan counts more than Windows reports. Files changed while it ran, or this drive stores some files more compactly than it reports.",
                    Kit.Watch);
        }
        else
        {
            _used.Set("–", "Windows gives a used-space figure for whole drives only", null);
            _hidden.Set("–", "Scan the whole drive to compare with Windows", null);
        }
        int denied = scan.Root.DeniedCount;
        _denied.Set(denied == 0 ? "None" : $"{denied:N0} {(denied == 1 ? "folder" : "folders")}",
            denied == 0 ? "Every folder was read"
            : "Access denied. They are marked in the tree.",
            denied > 0 ? Kit.Watch : null);

        // A new scan reopens the tree at the drive and keeps the map at the same
        // folder when it still exists; one that has gone falls back to the drive
        // rather than showing something no longer measured.
        var want = _focus;
        while (want != null && !Attached(scan, want)) want = want.Parent;

        _rows.Clear();
        _rows.Add(new TreeRow { Node = scan.Root, Depth = 0 });
        Expand(0);
        Focus(want ?? scan.Root, fromTree: false);
    }

    /// <summary>A node reachable from the result's root.  Folders can be cut off
    /// when the scan was limited.</summary>
    private static bool Attached(ScanResult scan, DirNode node)
    {
        // Walks up one parent at a time. A node counts as attached only if every link up to the
        // root is also listed in its parent's Dirs. A node with no parent that is not the root
        // fails at once, because the Contains test on a null parent is not true.
        for (var cur = node; ; cur = cur.Parent!)
        {
            if (ReferenceEquals(cur, scan.Root)) return true;
            if (cur.Parent?.Dirs?.Contains(cur) != true) return false;
        }
    }

    /// <summary>A node's folders, sorted for this view and with the one pseudo
    /// entry Windows does not attribute to any folder.  Right for expanding the
    /// tree and for the map alike.</summary>
    private List<DirNode> Children(DirNode node)
    {
        // The list is a copy, so sorting it and adding the extras never reorders or grows the
        // node's own Dirs.
        var list = new List<DirNode>(node.Dirs ?? new List<DirNode>());
        if (ReferenceEquals(node, Session.Scan?.Root))
            list.AddRange(Session.Scan!.Extras);
        // Sorted largest first, with ties broken by ordinal name so rows of equal size keep the
        // same order on every refresh and do not swap places when a branch is toggled.
        list.Sort((a, b) => b.Alloc != a.Alloc ? b.Alloc.CompareTo(a.Alloc) : string.CompareOrdinal(a.Name, b.Name));
        return list;
    }

    private bool CanExpand(DirNode node) =>
        !node.Pseudo && (node.Dirs?.Count > 0 || ReferenceEquals(node, Session.Scan?.Root) && Session.Scan!.Extras.Count > 0);

    private void Expand(int index)
    {
        var row = _rows[index];
        if (row.Expanded || !CanExpand(row.Node)) return;
        row.Expanded = true;
        // The children go straight after their parent, which keeps the list depth-first and in the
        // same order the views use.
        _rows.InsertRange(index + 1, Children(row.Node).Select(n => new TreeRow { Node = n, Depth = row.Depth + 1 }));
    }

    private void Collapse(int index)
    {
        var row = _rows[index]; if (!row.Expanded) return;
        row.Expanded = false;
        // The branch under a row is the run of rows that follows it at a greater depth. For
        // example, a row at index 2 with depth 1, followed by rows 3 to 5 at depths 2 and 3 and
        // row 6 at depth 1, loses rows 3, 4 and 5.
        int end = index + 1;
        while (end < _rows.Count && _rows[end].Depth > row.Depth) end++;
        _rows.RemoveRange(index + 1, end - index - 1);
    }

    /// <summary>Clicking the disclosure arrow.  The row keeps its place, and
    /// keeps the highlight if it had one.</summary>
    private void Toggle(int index)
    {
        if (index < 0 || index >= _rows.Count) return;
        // The selection is remembered by node rather than by index, because expanding or
        // collapsing shifts every row below. It becomes -1 if the selected row was inside the
        // collapsed branch.
        var keep = _tree.Selected >= 0 && _tree.Selected < _rows.Count ? _rows[_tree.Selected].Node : null;
        if (_rows[index].Expanded) Collapse(index); else Expand(index);
        ShowRows(keep != null ? _rows.FindIndex(r => ReferenceEquals(r.Node, keep)) : -1);
    }

    private void ShowRows(int selected) => _tree.SetRows(_rows.Count, RowFor, selected);

    private RowList.Row RowFor(int index)
    {
        var row = _rows[index];
        var node = row.Node;
        var scan = Session.Scan!;
        // For the root's direct children, the parent figure also counts the pseudo extras, since
        // they are listed beside them. For example, a root of 90 GB with 10 GB of extras makes a
        // 45 GB child show 45%, so the shares of the siblings sum to no more than 100%.
        long parent = node.Parent == null ? node.Alloc
            : node.Parent.Alloc + (ReferenceEquals(node.Parent, scan.Root) ? scan.Extras.Sum(e => e.Alloc) : 0);
        // The fraction is clamped to 1 so the bar never overruns, and a parent of zero size gives
        // 0 rather than a division by zero.
        double fraction = parent > 0 ? Math.Min(1, (double)node.Alloc / parent) : 0;
        string name = node.Name;
        if (node.Denied) name += "   (access denied)";
        else if (node.Reparse) name += "   (link, not followed)";
        // The count of denied folders is added only below the root, because the summary already
        // states the total for the root.
        if (!node.Denied && node.DeniedCount > 0 && node.Parent != null)
            name += $"   ({node.DeniedCount:N0} denied)";

        return new RowList.Row
        {
            Cells = new[]
            {
                name,
                node.Denied || node.Reparse ? "–" : Fmt.Size(node.Alloc),
                node.Denied || node.Reparse ? "" : Fmt.Pct(fraction),
                node.Denied || node.Reparse || node.Pseudo ? "" : node.FileCount.ToString("N0"),
                node.Pseudo ? "" : Fmt.Date(node.Modified),
            },
            Indent = row.Depth,
            Expanded = CanExpand(node) ? row.Expanded : null,
            Bar = node.Denied || node.Reparse ? -1 : fraction,
            Swatch = node.Pseudo ? node.Name == "File system overhead" ? Kit.Overhead : Kit.Hidden
                   : node.Denied ? Kit.Watch : Kit.CatBrush[(int)node.TopCat],
            Color = node.Denied ? Kit.Watch : node.Pseudo || node.Reparse ? Kit.Dim : null,
        };
    }

    /// <summary>One scan, two views.  Selecting something in either moves the
    /// other; a folder that cannot be opened gets no movement at all, because
    /// there is nothing behind it to move to.</summary>
    private void Focus(DirNode node, bool fromTree)
    {
        var scan = Session.Scan;
        if (scan == null) return;
        // Pseudo entries never become the focus, so the map, the breadcrumbs and the export target
        // all stay on a real folder.
        if (node.Pseudo)
        {
            // Unattributed: it has no place in either view.  Selecting it simply
            // reaches the right-click menu.
            ShowRows(_rows.FindIndex(r => ReferenceEquals(r.Node, node)));
            return;
        }

        _focus = node;
        _exportNote.Text = "";

        if (!fromTree)       // map to tree: say where it sits first
        {
            var path = new List<DirNode>();
            for (var cur = node.Parent; cur != null; cur = cur.Parent) path.Add(cur);
            path.Reverse();
            foreach (var ancestor in path)
            {
                int i = _rows.FindIndex(r => ReferenceEquals(r.Node, ancestor));
                if (i >= 0) Expand(i);
            }
        }
        // This is -1 when the node still has no row, and in that case there is nothing to reveal.
        int at = _rows.FindIndex(r => ReferenceEquals(r.Node, node));
        ShowRows(at);
        if (!fromTree && at >= 0) _tree.Reveal(at);

        _map.Show(scan, node);
        ShowCrumbs(node);
    }

    private void ShowCrumbs(DirNode node)
    {
        _crumbs.Children.Clear();
        var trail = new List<DirNode>();
        // The trail ends when the root's null parent is reached, and it is reversed so the root
        // comes first.
        for (var cur = node; cur != null; cur = cur.Parent!) trail.Add(cur);
        trail.Reverse();

        for (int i = 0; i < trail.Count; i++)
        {
            var target = trail[i];
            bool last = i == trail.Count - 1;
            if (i > 0)
                _crumbs.Children.Add(new TextBlock
                {
                    Text = "\uE76C",        // Segoe MDL2 "ChevronRight"
                    FontFamily = new FontFamily("Segoe MDL2 Assets"), FontSize = 9,
                    Foreground = Kit.Faint, Margin = new Thickness(7, 2, 7, 0), VerticalAlignment = VerticalAlignment.Center,
                });
            var link = Kit.T(i == 0 ? target.Name : target.Name, 13.5, last ? Kit.Fg : Kit.Accent, bold: last);
            link.VerticalAlignment = VerticalAlignment.Center;
            // The last crumb is the current folder, so it is left without a click target.
            if (!last)
            {
                link.Cursor = Cursors.Hand;
                link.ToolTip = "Go back up to " + Tree.PathOf(target);
                link.MouseLeftButtonUp += (_, _) => Focus(target, fromTree: false);
            }
            _crumbs.Children.Add(link);
        }
        var total = Kit.T(Fmt.Size(node.Alloc) + " on disk", 12.5, Kit.Dim);
        total.Margin = new Thickness(14, 0, 0, 0);
        total.VerticalAlignment = VerticalAlignment.Center;
        _crumbs.Children.Add(total);
    }

    private void ShowMenu(Target target)
    {
        // A pseudo entry has no place to move to, so its menu is given no navigation callback.
        var menu = Actions.Menu(target, target.Dir.Pseudo ? null : node => Focus(node, fromTree: false));
        menu.PlacementTarget = this;
        menu.IsOpen = true;
    }
}
