/*
 * Two pages are built from Kit helpers: a licensed report of drive fullness over time and of
 * folder size changes between scans, and a settings page. On ChangesPage, Refresh shows either the
 * lock notice or the body, depending on the licence. When the body is shown, Refresh rebuilds the
 * drive pills and earlier-scan pills, then fills both sections through LoadChart and LoadChanges.
 * Each pill handler updates _volume, _before or _specific and reloads only its own section, and
 * both selections are kept across refreshes while they remain available. SettingsPage saves the
 * chosen theme, and its _loaded flag keeps the selection set in Shown from being saved back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Atlas.Core;

namespace Atlas.Ui;

/// <summary>
/// What changed: how full each drive has been over time, and which folders grew or shrank between two scans.
/// </summary>
public sealed class ChangesPage : PageBase
{
    public override string Title => "What changed";

    /// <summary>
    /// Refresh toggles _locked and _body opposite each other, so only one of them is ever visible.
    /// </summary>
    private readonly Border _locked = Kit.Locked();
    private readonly StackPanel _body;
    private readonly StackPanel _drives = new() { Orientation = Orientation.Horizontal };
    private readonly StackPanel _earlier = new() { Orientation = Orientation.Horizontal };
    private readonly LineChart _chart = new() { Height = 210, Markers = true, GapSec = double.MaxValue, Format = v => Fmt.Size(v) };
    private readonly TextBlock _chartNote = Kit.T("", 12, Kit.Faint, italic: true);
    private readonly TextBlock _headline = Kit.T("", 15, bold: true, italic: true);
    private readonly TextBlock _explain = Kit.T("", 12.5, Kit.Dim, italic: true);
    private readonly RowList _list = new(new RowList.Column("Folder", -1), new RowList.Column("Before", 110, true), new RowList.Column("Now", 110, true), new RowList.Column("Change", 120, true))
    { Height = 430 };

    /// <summary>
    /// Row i of _list is built from _changes[i], and ShowChange relies on that to map a clicked row
    /// back to its folder.
    /// </summary>
    private List<FolderChange> _changes = new();
    private List<ScanRow> _scans = new();
    private string _volume = "";
    /// <summary>
    /// Id of the earlier scan being compared against; 0 means none is available.
    /// </summary>
    private long _before;
    /// <summary>
    /// True matches pill value 1, "Where it happened"; false lists every folder.
    /// </summary>
    private bool _specific = true;
    private readonly StackPanel _compare;
    private readonly StackPanel _filters;

    public ChangesPage()
    {
        _filters = Kit.Inline(18, _earlier,
            Kit.Pills(new[] { ("Where it happened", 1), ("Every folder", 0) }, selected: _specific ? 1 : 0, changed: v => { _specific = v == 1; LoadChanges(); }));
        _compare = Kit.Stack(12, _headline, _filters, _explain, _list);

        _body = Kit.Stack(14,
            Kit.Titled("Used space over time", Kit.Stack(12, _drives, _chart, _chartNote)),
            Kit.Titled("Folders that grew or shrank", _compare));

        Content = Kit.Stack(0, _locked, _body);
        // A double-click and the context menu both lead to the same action of locating the folder
        // on the map.
        _list.Opened += ShowChange;
        _list.Menu += ShowChange;
    }

    /// <summary>
    /// An empty Path stands for the scan root; any other path is relative to it, so root C:\ and
    /// path "Users\a" resolve to C:\Users\a. If that path is no longer in the current tree, a
    /// message is shown instead.
    /// </summary>
    private void ShowChange(int index)
    {
        var scan = Session.Scan;
        // Guards against a stale index, for example after LoadChanges emptied _changes.
        if (scan is null || index < 0 || index >= _changes.Count)
        {
            return;
        }

        var path = _changes[index].Path.Length == 0 ? scan.RootPath : Path.Combine(scan.RootPath, _changes[index].Path);
        var node = Tree.Find(scan, path);
        if (node is not null)
        {
            MapPage.ShowOnMap(node);
        }
        else
        {
            Session.Say(path + " is no longer there.", false);
        }
    }

    public override void Shown() => Invalidate();

    public override void Refresh()
    {
        var on = Licensing.Full;
        _locked.Visibility = on ? Visibility.Collapsed : Visibility.Visible;
        _body.Visibility = on ? Visibility.Visible : Visibility.Collapsed;
        if (!on)
        {
            return;
        }

        // Drives with an empty serial are skipped because the serial keys both the usage history
        // and the pill selection.
        var drives = VolumeInfo.Fixed().Where(d => d.Serial.Length > 0).ToList();
        var current = Session.Scan;
        // The drive of the current scan wins, but only if it is one of the listed drives.
        if (current?.Volume is { Length: > 0 } v && drives.Exists(d => d.Serial == current.Volume))
        {
            _volume = current.Volume;
        }
        // Otherwise the previous choice is kept if that drive is still present; if not, the first
        // drive is used, or "" when there are none.
        if (!drives.Exists(d => d.Serial == _volume))
        {
            _volume = drives.FirstOrDefault()?.Serial ?? "";
        }

        _drives.Children.Clear();
        var pill = (Style)Application.Current.FindResource("Pill");
        foreach (var d in drives)
        {
            // The label is the root without its trailing backslash, so "C:\" becomes "C:",
            // followed by two spaces and the volume label when it has one.
            var b = new RadioButton { Content = d.Root.TrimEnd('\\') + (d.Label.Length > 0 ? "  " + d.Label : ""), Style = pill, GroupName = "AtlasUsageDrive", IsChecked = d.Serial == _volume };
            // Copied to a loop-local variable so each handler captures its own drive's serial.
            var id = d.Serial;
            b.Checked += (_, _) => { _volume = id; LoadChart(); };
            _drives.Children.Add(b);
        }
        LoadChart();

        _scans = Session.Scan is { } scan ? Session.Data.Scans(scan.RootPath) : new List<ScanRow>();
        _earlier.Children.Clear();
        // Candidates exclude the current scan and any scan stamped later than it; one with an
        // equal timestamp is kept. At most six are taken, in the order Scans returns them.
        var earlier = _scans.Where(x => x.Id != Session.ScanId && !(x.Ts > (Session.Scan?.When ?? 0))).Take(6).ToList();
        // The chosen comparison survives only while it is still among the candidates; otherwise
        // the first candidate is used, or 0 when there are none.
        if (!earlier.Exists(x => x.Id == _before))
        {
            _before = earlier.FirstOrDefault()?.Id ?? 0;
        }
        foreach (var s in earlier)
        {
            var b = new RadioButton { Content = "Since " + Fmt.Local(s.Ts).ToString("d MMM, HH:mm"), Style = pill, GroupName = "AtlasEarlier", IsChecked = s.Id == _before };
            var id = s.Id;
            b.Checked += (_, _) => { _before = id; LoadChanges(); };
            _earlier.Children.Add(b);
        }
        LoadChanges();
    }

    private void LoadChart()
    {
        var (times, used, total) = Session.Data.Usage(_volume);
        // When total is 0 the limit becomes null, and the chart sets its own top.
        _chart.YMax = total > 0 ? total : null;
        _chart.Set(times, 0, 0,
        [
            new ChartSeries { Name = "Used", Stroke = Kit.Accent, Values = used, Fill = true },
        ]);
        // With two or more readings, the note compares the last reading with the first, for
        // example 40 GB then 43 GB gives a delta of 3 GB.
        _chartNote.Text = times.Length switch
        {
            0 => "Nothing recorded for this drive yet.",
            1 => $"One reading so far: {Fmt.Size(used[0])} used of {Fmt.Size(total)}. Atlas notes how full each drive is whenever it is opened and after every scan, so the line grows with use.",
            _ => $"{(used[^1] == used[0] ? "No change" : Fmt.Delta(used[^1] - used[0]))} since {Fmt.Local(times[0]):d MMM yyyy, HH:mm}. The top of the chart is the drive's full size, {Fmt.Size(total)}. A reading is taken whenever Atlas is opened and after every scan; nothing is recorded while it is closed.",
        };
    }

    private void LoadChanges()
    {
        var scan = Session.Scan;
        _changes = new List<FolderChange>();
        var earlier = _scans.Find(s => s.Id == _before);

        // ScanId 0 is treated the same as having no saved current scan, so no comparison is
        // attempted.
        if (scan is null || Session.ScanId == 0 || earlier is null)
        {
            _headline.Text = scan is null ? "Nothing has been scanned in this session" : "No earlier scan of this location to compare with";
            _explain.Text = scan is null
                ? "Scan a drive or folder on the Map page. If it has been scanned before, this page shows what grew and shrank since."
                : "Atlas saved a summary of this scan of " + scan.RootPath + ". Scan it again another day and the folders that grew or shrank will be listed here.";
            // _changes stays empty here, so row actions from an old list do nothing.
            _list.Visibility = _filters.Visibility = Visibility.Collapsed;
            return;
        }
        _list.Visibility = _filters.Visibility = Visibility.Visible;

        _changes = Session.Data.Changes(earlier.Id, Session.ScanId, specific: _specific);
        // Root allocation now minus then, for example 12 GB against 10 GB gives +2 GB, "grew by 2
        // GB" in the Watch colour. A net of 0 shows the full current size instead.
        var net = scan.Root.Alloc - earlier.Alloc;
        _headline.Text = $"{scan.RootPath} {(net > 0 ? "grew by" : net < 0 ? "shrank by" : "is unchanged at")} {(net == 0 ? Fmt.Size(scan.Root.Alloc) : Fmt.Size(Math.Abs(net)))} since {Fmt.Local(earlier.Ts):d MMM yyyy, HH:mm}";
        _headline.Foreground = net > 0 ? Kit.Watch : net < 0 ? Kit.Good : Kit.Fg;
        _explain.Text = $"From {Fmt.Size(earlier.Alloc)} to {Fmt.Size(scan.Root.Alloc)} on disk. " +
            (_specific ? "A folder is left out when one folder inside it accounts for nearly all of its change, so each line is where the change happened." : "Every folder that changed, including each folder above the place it happened.") +
            $" Folders are compared down to 6 levels and changes under {Fmt.Size(1024d * 1024)} are ignored. Double-click a line to see the folder on the map." +
            (earlier.Method != scan.Method ? " The two scans used different methods (ordinary and fast), so protected folders may show as changes that are only a difference in what each could read." : "");

        _list.Empty = "No folder changed by more than " + Fmt.Size(1024d * 1024) + ".";
        _list.SetRows(_changes.Count, i =>
        {
            var c = _changes[i];
            return new RowList.Row
            {
                Cells = new[] { c.Path.Length == 0 ? scan.RootPath + "  (everything)" : c.Path, c.Before == 0 ? "–" : Fmt.Size(c.Before), c.After == 0 ? "–" : Fmt.Size(c.After), Fmt.Delta(c.Delta) },
                AccentColumn = 3,
                AccentColor = c.Delta > 0 ? Kit.Watch : Kit.Good,
            };
        });
    }
}

public sealed class SettingsPage : PageBase
{
    public override string Title => "Settings";

    /// <summary>
    /// The array order matches the pill values 0, 1 and 2, and PickTheme uses the choice as an
    /// index into it.
    /// </summary>
    private static readonly string[] ThemeNames = { "system", "light", "dark" };
    private readonly StackPanel _themes;
    private readonly Table _about = new(("", 1, false), ("", 3, false));
    /// <summary>
    /// Stays false while Shown checks a pill from code, so PickTheme does not save that selection
    /// back.
    /// </summary>
    private bool _loaded;

    public SettingsPage()
    {
        _themes = Kit.Pills(new[] { ("Match Windows", 0), ("Light", 1), ("Dark", 2) }, 0, PickTheme);
        Content = Kit.Stack(14,
            Kit.Titled("Appearance", _themes),
            Kit.Titled("How Atlas measures", Kit.Stack(8,
                Kit.T("Sizes are the space taken on disk unless a column says otherwise. A file with several names (hard links) is counted once, in the folder whose path sorts first. Junctions and symbolic links are shown but never followed, so nothing is counted twice or on another drive.", 12.5, Kit.Dim, italic: true),
                Kit.T("For a whole drive, the total is compared with the used space Windows reports, and the difference is shown as its own block rather than hidden. Deleting always goes through the Recycle Bin; Atlas has no permanent delete, and refuses Windows, Program Files and other system folders.", 12.5, Kit.Dim, italic: true))),
            Kit.Titled("About this installation", _about));
    }

    private void PickTheme(int choice)
    {
        if (!_loaded)
        {
            return;
        }
        // The stored settings are loaded, changed and saved whole, so their other fields are kept.
        var s = Session.Data.LoadSettings();
        s.Theme = ThemeNames[choice];
        Session.Data.SaveSettings(s);
        // When App.ThemeForced is set, the choice is saved but not applied to the running window.
        if (!App.ThemeForced)
        {
            Kit.ApplyTheme(ThemeNames[choice]);
        }
    }

    public override void Shown()
    {
        _loaded = false;
        ((RadioButton)_themes.Children[Math.Max(0, Array.IndexOf(ThemeNames, Session.Data.LoadSettings().Theme))]).IsChecked = true;
        _loaded = true;
        Invalidate();
    }

    public override void Refresh()
    {
        var (scans, since) = Session.Data.ScanStats();
        // Labels in column 0 use the dim colour and values use the normal foreground.
        _about.SetRows(new string[][]
        {
            new string[] { "Version", Licensing.Version },
            new string[] { "Licence", Licensing.ShortLabel(Licensing.Status) },
            new string[] { "Running as", MftScanner.IsElevated() ? "Administrator" : "A standard user. Atlas needs no administrator rights; folders Windows protects are shown as access denied." },
            new string[] { "Scans saved", scans == 0 ? "None yet" : $"{scans:N0} since {Fmt.Local(since):d MMM yyyy}. Each keeps its totals and its larger folders, not every file." },
            new string[] { "Data file", Paths.DbFile },
            new string[] { "Data size", Fmt.Size(Db.FileSize()) },
        }, (_, c) => c == 0 ? Kit.Dim : Kit.Fg, empty: "Nothing to show yet.");
    }
}
