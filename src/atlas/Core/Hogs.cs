using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Atlas.Core;

/// <summary>
/// One row of the Space hogs list. Bytes is -1 when the place holds nothing here, which renders
/// as a dash; Note explains in a few words why a value is missing.
/// </summary>
public sealed class Hog
{
    public string Name = "";
    public string Detail = "";
    public string? Path;          // where to point "Show on map" while it has a size
    public long Bytes = -1, Files;
    public string Note = "";
}

/// <summary>
/// The handful of places on this PC worth a straight look, with what is in each one: Downloads,
/// the Recycle Bin, the temporary files, the browser caches, Windows Update and the hibernation,
/// page and swap files.
///
/// Folder sizes come from the scan when the folder lies under the scanned root. A folder the scan
/// did not reach is measured on its own, once, and remembered. The Recycle Bin is asked of
/// Windows, and the files at the root of the system drive are taken from the scan when it has
/// them, otherwise read from their directory entry.
///
/// Downloads is resolved through the shell, so a Downloads folder moved elsewhere is still found.
///
/// The project build folders have no single place to stand in, so BuildFolders walks the tree
/// the scan already holds instead: a directory is build output once it carries one of the known
/// output names, or once it is a bin or obj with the other one beside it, and is listed without
/// descending into it.
/// </summary>
public static class Hogs
{
    /// <summary>The folder that downloads actually land in, as the shell reports it, or null.</summary>
    public static string? DownloadsFolder()
    {
        var id = new Guid("374DE290-123F-4565-9164-39C4925E467B");   // FOLDERID_Downloads
        // Any nonzero HRESULT is a failure, and no string is read or freed then. On success the
        // shell allocates the string, which must go back through CoTaskMemFree.
        if (SHGetKnownFolderPath(ref id, 0, IntPtr.Zero, out var p) != 0) return null;
        try { return Marshal.PtrToStringUni(p); }
        finally { Marshal.FreeCoTaskMem(p); }
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    static extern int SHGetKnownFolderPath(ref Guid id, uint flags, IntPtr token, out IntPtr path);

    /// <summary>Folders outside the scanned root, each walked once and remembered for the scan
    /// they were measured under; a different scan starts the list afresh.</summary>
    static readonly Dictionary<string, ScanResult?> Outside =
        new(StringComparer.OrdinalIgnoreCase);
    static ScanResult? _outsideFor;

    /// <summary>The scan whose tree covers <paramref name="path"/>, or a scan of the folder alone
    /// when it sits outside the scanned root, or null when that folder cannot be scanned.</summary>
    static ScanResult? Covering(ScanResult scan, string path)
    {
        if (InScan(scan, path)) return scan;

        // The lock is held only to check and store. The walk itself runs outside it, so a slow
        // folder never blocks the others. Two callers asking for the same path at once may both
        // walk it, and the last result stored wins.
        lock (Outside)
        {
            // A different scan is a different disk front: what was remembered belongs to the
            // scan it was measured under, and cannot be handed out for another.
            if (!ReferenceEquals(_outsideFor, scan))
            {
                // Results remembered for an earlier scan are dropped as soon as a different scan
                // object asks.
                Outside.Clear();
                _outsideFor = scan;
            }
            if (Outside.TryGetValue(path, out var cached)) return cached;
        }

        ScanResult? other = null;
        try
        {
            if (Directory.Exists(path))
                other = Scanner.Run(path, new ScanProgress(), CancellationToken.None);
        }
        catch (Exception ex) { Log.Write($"Space hogs: {path}: {ex.Message}"); }

        // A failed or missing folder is stored as null, so it is not retried for the same scan.
        lock (Outside) Outside[path] = other;    // null is remembered too: don't walk it again
        return other;
    }

    public static List<Hog> Find(ScanResult scan)
    {
        var hogs = new List<Hog>();
        string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        string windows = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        // If the Windows folder has no root, C:\ is assumed.
        string system = Path.GetPathRoot(windows) ?? "C:\\";

        hogs.Add(Folder(scan, "Downloads", "Everything saved from the web and from email.",
                        DownloadsFolder()));

        // Everything in the bin on the scanned drive, per SHQueryRecycleBin.
        var bin = new Hog { Name = "Recycle Bin",
            Detail = $"Your deleted files on {scan.DriveRoot}, still taking space until the bin is emptied." };
        // SHQueryRecycleBin needs the structure's own size filled in before the call, or it
        // rejects it.
        var info = new Native.RecycleBinInfo { Size = (uint)Marshal.SizeOf<Native.RecycleBinInfo>() };
        // Zero is S_OK. Any other result leaves Bytes at -1, which shows as a dash with the note.
        if (Native.SHQueryRecycleBinW(scan.DriveRoot, ref info) == 0)
        {
            bin.Bytes = info.Bytes; bin.Files = info.Items;
        }
        else bin.Note = "Windows did not report it";
        hogs.Add(bin);

        hogs.Add(Folder(scan, "Your temporary files", "Scratch files programs leave behind.",
                        Path.GetTempPath()));
        hogs.Add(Folder(scan, "Windows temporary files", "Scratch files left by Windows and installers.",
                        Path.Combine(windows, "Temp")));

        (string Name, string Data, string[] CacheParts)[] browsers =
        {
            ("Chrome cache",  Path.Combine(local, @"Google\Chrome\User Data"),         ChromiumCaches),
            ("Edge cache",    Path.Combine(local, @"Microsoft\Edge\User Data"),        ChromiumCaches),
            ("Brave cache",   Path.Combine(local, @"BraveSoftware\Brave-Browser\User Data"), ChromiumCaches),
            ("Opera cache",   Path.Combine(local, @"Opera Software\Opera Stable"),     ChromiumCaches),
            ("Vivaldi cache", Path.Combine(local, @"Vivaldi\User Data"),               ChromiumCaches),
            ("Firefox cache", Path.Combine(local, @"Mozilla\Firefox\Profiles"),        FirefoxCaches),
        };
        foreach (var b in browsers)
        {
            // A browser whose data folder is absent gets no row at all, rather than a row marked
            // not found.
            if (!Directory.Exists(b.Data)) continue;
            hogs.Add(Browser(scan, b.Name, b.Data, b.CacheParts));
        }

        hogs.Add(Folder(scan, "Windows Update downloads",
                        "Update packages Windows has already installed or is waiting to.",
                        Path.Combine(windows, @"SoftwareDistribution\Download")));

        // The files Windows keeps at the root of the system drive: taken from the scan when it
        // has them, otherwise read from their directory entry.
        (string File, string Name, string Detail)[] paging =
        {
            ("hiberfil.sys", "Hibernation file", "Where Windows saves memory for hibernation and fast start-up."),
            ("pagefile.sys", "Page file",        "Disk space Windows uses as extra memory."),
            ("swapfile.sys", "Swap file",        "A second, smaller page file for Store apps."),
        };
        foreach (var (file, name, detail) in paging)
        {
            string full = Path.Combine(system, file);
            var hog = new Hog { Name = name, Detail = detail, Path = full };
            // Only the root folder's own files are searched, since these files live at the root of
            // the system drive.
            if (InScan(scan, full)
                && scan.Root.Files?.Find(f => f.Name.Equals(file, StringComparison.OrdinalIgnoreCase))
                    is { } entry)
            {
                hog.Bytes = entry.Alloc; hog.Files = 1;
            }
            else
            {
                try
                {
                    var fi = new FileInfo(full);
                    // The file is missing on many machines, and a file that cannot be read is left
                    // out the same way.
                    if (!fi.Exists) continue;                // plenty of machines don't have one
                    // This is the logical length, not the allocated size the scan gives in the
                    // other branch, so the two ways of measuring can differ for the same file.
                    hog.Bytes = fi.Length; hog.Files = 1;    // the logical size Explorer shows
                }
                catch { continue; }
            }
            hogs.Add(hog);
        }

        return hogs;
    }

    static bool InScan(ScanResult scan, string path)
    {
        // Trimming turns "C:\" into "C:", so the prefix becomes "C:\" again. The added separator
        // stops C:\Foo from matching C:\Foobar.
        string root = scan.RootPath.TrimEnd('\\');
        return path.Equals(root, StringComparison.OrdinalIgnoreCase)
            || path.StartsWith(root + "\\", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>A folder's size on disk and file count, taken from the scan that covers it.</summary>
    static Hog Folder(ScanResult scan, string name, string detail, string? path)
    {
        // The trailing backslash is trimmed so the path matches the scan's own spelling, for
        // example "C:\Users\x\Downloads\" becomes "...\Downloads".
        var hog = new Hog { Name = name, Detail = detail, Path = path?.TrimEnd('\\') };
        if (hog.Path is null) { hog.Note = "not found on this PC"; return hog; }

        var other = Covering(scan, hog.Path);
        var d = other is null ? null : Tree.Find(other, hog.Path);
        if (d is null) { hog.Note = "not found"; return hog; }
        if (d.Denied) { hog.Note = "access denied"; return hog; }

        hog.Bytes = d.Alloc;
        hog.Files = d.FileCount;
        // Say so when folders inside could not be read.
        if (d.DeniedCount > 0) hog.Note = $"{d.DeniedCount:N0} folders inside could not be read";
        return hog;
    }

    /// <summary>A browser's caches, that is its Cache folders under its profiles: every one that
    /// is there is added up. Cookies and history and sessions are never counted.</summary>
    static Hog Browser(ScanResult scan, string name, string profiles, string[] caches)
    {
        var hog = new Hog
        {
            Name = name, Path = profiles,
            Detail = "Copies of web pages kept to load them faster. The browser rebuilds it as needed.",
        };
        var other = Covering(scan, profiles);
        var data = other is null ? null : Tree.Find(other, profiles);
        if (data is null) { hog.Note = "not found"; return hog; }

        long total = 0, files = 0;
        // Caches are looked for in each profile folder and in the data folder itself, where
        // Opera keeps its single profile.
        var directories = (data.Dirs ?? new()).Prepend(data);
        foreach (var dir in directories)
            foreach (var part in caches)
            {
                DirNode? c = dir;
                // A cache path such as "Service Worker\CacheStorage" is followed one folder name
                // at a time. A missing step makes c null and the whole path counts as nothing.
                foreach (var p in part.Split('\\'))
                    c = c?.Dirs?.Find(d => d.Name.Equals(p, StringComparison.OrdinalIgnoreCase));
                if (c is not null) { total += c.Alloc; files += c.FileCount; }
            }
        // When no cache folder exists, the total stays 0 rather than -1, so the row shows zero
        // rather than a dash.
        hog.Bytes = total;
        hog.Files = files;
        return hog;
    }

    /// <summary>
    /// Folder names that hold output or caches a tool can rebuild on its own, grouped by what
    /// they are.
    /// </summary>
    static readonly (string Kind, string[] Names)[] BuildKinds =
    {
        ("node_modules (JavaScript packages)", new[] { "node_modules", "bower_components" }),
        ("Python environments and caches", new[] { ".venv", "venv", "__pycache__", ".tox",
                                                   ".pytest_cache", ".mypy_cache" }),
        ("Java and Android build caches", new[] { ".gradle", ".m2" }),
        (".NET package cache", new[] { ".nuget" }),
        ("Web framework build output", new[] { ".next", ".nuxt", ".angular", ".svelte-kit",
                                               ".parcel-cache", ".turbo" }),
        ("Xcode build output", new[] { "DerivedData", "Pods" }),
    };

    /// <summary>
    /// ToDictionary throws if one name appears under two kinds. That failure would happen when the
    /// type initializes, so every name must stay unique across BuildKinds.
    /// </summary>
    static readonly Dictionary<string, string> BuildNames =
        BuildKinds.SelectMany(k => k.Names.Select(n => (Name: n, Kind: k.Kind)))
                  .ToDictionary(x => x.Name, x => x.Kind, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The .NET build output has no spelling of its own: its bins are called "bin" and its obj
    /// trees "obj", which are not build names in their own right (a folder called bin is perfectly
    /// normal). The two are only a build tree together, so the pair is what decides it.
    /// </summary>
    const string DotNetKind = ".NET build output (bin and obj)";

    /// <summary>
    /// Every build folder in the scan, most space first. The tree is walked only down to the
    /// folders that themselves qualify: once bin, obj and node_modules have been listed, there is
    /// nothing inside them worth listing on its own, which is most of the work on a project full
    /// of restored packages.
    /// </summary>
    public static List<BuildFolder> BuildFolders(ScanResult scan)
    {
        var found = new List<BuildFolder>();
        var stack = new Stack<DirNode>();
        stack.Push(scan.Root);
        while (stack.Count > 0)
        {
            var dir = stack.Pop();
            if (dir.Dirs is not { } children) continue;

            // The pair is judged per parent folder. A bin beside an obj counts, while a bin alone
            // is searched like any other folder.
            bool dotNet = children.Exists(d => d.Name.Equals("obj", StringComparison.OrdinalIgnoreCase))
                       && children.Exists(d => d.Name.Equals("bin", StringComparison.OrdinalIgnoreCase));

            foreach (var d in children)
            {
                // Links are neither listed nor entered, so a target reached through a link is
                // never counted twice.
                if (d.Reparse) continue;   // a link's size is someone else's; never asked for here

                string? kind = BuildNames.GetValueOrDefault(d.Name);
                if (kind is null && dotNet
                    && (d.Name.Equals("obj", StringComparison.OrdinalIgnoreCase)
                        || d.Name.Equals("bin", StringComparison.OrdinalIgnoreCase)))
                    kind = DotNetKind;
                if (kind is null) { stack.Push(d); continue; }   // keep looking inside it

                // Empty build folders are skipped, but they still end the descent.
                if (d.Alloc > 0) found.Add(new BuildFolder(kind, Tree.PathOf(d), d.Alloc, d.FileCount));
                // not descended: a build folder inside a build folder is the same kind of build
            }
        }

        // Sorted by bytes, largest first. The order among equal sizes is not fixed.
        found.Sort((a, b) => b.Bytes.CompareTo(a.Bytes));
        return found;
    }

    static readonly string[] ChromiumCaches =
        { "Cache", "Code Cache", "GPUCache", "Service Worker\\CacheStorage", "Service Worker\\ScriptCache" };
    static readonly string[] FirefoxCaches =
        { "cache2", "startupCache", "jumpListCache" };
}
