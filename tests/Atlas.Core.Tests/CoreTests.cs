using System.Text;
using Atlas.Core;
using Xunit;

namespace Atlas.Core.Tests;

// Core's own code on a folder tree the test lays out the way the scanner fills it in: each folder's
// files through DirNode.AddFile, a second name of a hard-linked file through Disown, then Tree.Rollup.
// (Scanner.Run itself lists folders with Windows calls, which do not exist here.)
public class CoreTests : IDisposable
{
    const long MB = 1024 * 1024;
    static readonly long Recent = DateTime.UtcNow.AddDays(-3).ToFileTimeUtc();
    static readonly long Ancient = DateTime.UtcNow.AddYears(-6).ToFileTimeUtc();

    readonly string _dir = Directory.CreateTempSubdirectory("atlas-core-").FullName;

    public CoreTests() => Environment.SetEnvironmentVariable("ATLAS_DATA_DIR", _dir);

    public void Dispose() => Directory.Delete(_dir, true);

    static DirNode Dir(DirNode parent, string name)
    {
        var d = new DirNode { Name = name, Parent = parent };
        (parent.Dirs ??= new()).Add(d);
        return d;
    }

    /// <summary>C:\Data with Videos (a 40 MB film, six years old), Docs (three small files and a
    /// 2 MB report) and Docs\Old, which holds a second name of the film.</summary>
    static ScanResult Tree1(long videoSize = 40 * MB)
    {
        var scan = new ScanResult { RootPath = @"C:\Data", When = 1_000 };
        scan.Root = new DirNode { Name = @"C:\Data" };
        var videos = Dir(scan.Root, "Videos");
        var docs = Dir(scan.Root, "Docs, 2024");
        var old = Dir(docs, "Old");
        videos.AddFile("film.mp4", videoSize, videoSize, Ancient, 7, Cat.Of("film.mp4"), scan);
        for (int i = 0; i < 3; i++) docs.AddFile($"note{i}.txt", 1000, 4096, Recent, 20 + i, Cat.Of("x.txt"), scan);
        docs.AddFile("report.pdf", 2 * MB, 2 * MB, Recent, 30, Cat.Of("report.pdf"), scan);
        // The film's second name, in a folder whose path sorts after Videos' loses: the scanner disowns it.
        old.AddFile("film.mp4", videoSize, videoSize, Ancient, 7, Cat.Video, scan);
        old.Disown(7, videoSize, videoSize, Ancient, Cat.Video, scan);
        Tree.Rollup(scan);
        return scan;
    }

    [Fact]
    public void Rollup_gives_each_folder_its_subtree_totals_and_counts_a_hard_link_once()
    {
        var scan = Tree1();
        var root = scan.Root;
        Assert.Equal(40 * MB + 2 * MB + 3 * 4096, root.Alloc);
        Assert.Equal(40 * MB + 2 * MB + 3000, root.Size);
        Assert.Equal(6, root.FileCount);            // the link is a file, its bytes are not
        Assert.Equal(3, root.DirCount);
        Assert.Equal(1, scan.LinkCount);
        Assert.Equal(40 * MB, scan.TypeAlloc[Cat.Video]);
        Assert.Equal(2 * MB + 3 * 4096, scan.TypeAlloc[Cat.Documents]);
        Assert.Equal(40 * MB, scan.Old[2]);         // untouched for over five years
        Assert.Equal((byte)Cat.Video, root.TopCat);
        Assert.Same(root.Dirs![1].Dirs![0], Tree.Find(scan, @"C:\Data\docs, 2024\OLD"));
        Assert.Null(Tree.Find(scan, @"C:\Data2\Docs, 2024"));

        // Taking a folder out moves its space to the Recycle Bin item and rolls the tree up again.
        Tree.Remove(scan, root.Dirs[0]);
        Assert.Equal(2 * MB + 3 * 4096, root.Alloc);
        Assert.Equal(40 * MB, scan.Recycled);
        Assert.Contains(scan.Extras, e => e.Name == Tree.RecycledName && e.Alloc == 40 * MB);
    }

    [Fact]
    public void A_file_whose_extension_is_too_long_to_key_counts_as_other()
    {
        var scan = new ScanResult { RootPath = @"C:\Data", When = 1_000 };
        scan.Root = new DirNode { Name = @"C:\Data" };
        scan.Root.AddFile("disk.partimage", MB, MB, Recent, 1, Cat.Of("disk.partimage"), scan);
        Tree.Rollup(scan);

        Assert.Equal(MB, scan.TypeAlloc[Cat.Other]);
        Assert.Equal(0, scan.TypeAlloc[Cat.Installers]);
    }

    [Fact]
    public void Export_writes_folders_largest_branch_first_and_the_largest_files()
    {
        var scan = Tree1();
        var folders = Path.Combine(_dir, "folders.csv");
        Assert.Equal(4, Export.Folders(scan.Root, folders));
        var bytes = File.ReadAllBytes(folders);
        Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes[..3]);
        var lines = Encoding.UTF8.GetString(bytes[3..]).Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
        Assert.StartsWith("Folder,Size on disk (bytes)", lines[0]);
        Assert.StartsWith($@"C:\Data,{scan.Root.Alloc},", lines[1]);
        Assert.StartsWith($@"C:\Data\Videos,{40 * MB},", lines[2]);
        Assert.StartsWith($"\"C:\\Data\\Docs, 2024\",{2 * MB + 3 * 4096},", lines[3]);

        var files = Path.Combine(_dir, "files.csv");
        var largest = Tree.LargestFiles(scan, _ => true);
        Assert.Equal(2, Export.Files(largest, files));   // small files are not kept by name; the link is left out
        var rows = File.ReadAllLines(files, Encoding.UTF8);
        Assert.StartsWith($@"film.mp4,C:\Data\Videos,{40 * MB},{40 * MB},Video,", rows[1]);
        Assert.StartsWith($"report.pdf,\"C:\\Data\\Docs, 2024\",{2 * MB},{2 * MB},Documents,", rows[2]);
    }

    [Fact]
    public void Db_keeps_scans_and_lists_what_changed_between_two()
    {
        using var db = new Db(Path.Combine(_dir, "atlas.db"));
        var before = Tree1();
        var after = Tree1(videoSize: 52 * MB);                 // the film grew by 12 MB
        after.When = 2_000;
        after.Root.Dirs![1].AddFile("tiny.txt", 100, 4096, Recent, 99, Cat.Documents, after);   // under the 1 MB floor
        Tree.Rollup(after);
        long first = db.SaveScan(before), second = db.SaveScan(after);

        Assert.Equal(new[] { second, first }, db.Scans(@"c:\data").Select(s => s.Id));
        Assert.Equal((2, 1_000L), db.ScanStats());

        // Where it happened: Videos alone, since it carries all of the root's change.
        var specific = Assert.Single(db.Changes(first, second, specific: true));
        Assert.Equal(("Videos", 40 * MB, 52 * MB, 12 * MB), (specific.Path, specific.Before, specific.After, specific.Delta));
        // Every folder: the root too, and nothing for the 4 KB file.
        Assert.Equal(new[] { "", "Videos" }, db.Changes(first, second, specific: false).Select(c => c.Path).Order());
    }

    [Fact]
    public void Db_keeps_settings_and_drive_readings()
    {
        using var db = new Db(Path.Combine(_dir, "atlas.db"));
        var s = db.LoadSettings();
        Assert.Equal(("system", null), (s.Theme, s.LastLocation));
        s.Theme = "dark"; s.LastLocation = @"D:\Photos";
        db.SaveSettings(s);
        Assert.Equal(("dark", @"D:\Photos"), (db.LoadSettings().Theme, db.LoadSettings().LastLocation));

        db.LogUsage(new VolumeInfo { Serial = "1A2B3C4D", Total = 100 * MB, Free = 60 * MB }, false);
        db.LogUsage(new VolumeInfo { Serial = "1A2B3C4D", Total = 100 * MB, Free = 50 * MB }, true);
        var (times, used, total) = db.Usage("1A2B3C4D");
        Assert.Equal(2, times.Length);
        Assert.Equal(new double[] { 40 * MB, 50 * MB }, used);
        Assert.Equal(100 * MB, total);
        Assert.Empty(db.Usage("other").Times);
    }

    [Fact]
    public void Build_folders_are_found_without_descending_into_them()
    {
        var scan = Tree1();
        var app = Dir(scan.Root, "App");
        Dir(app, "bin").AddFile("app.dll", 3 * MB, 3 * MB, Recent, 40, Cat.Code, scan);
        Dir(app, "obj").AddFile("app.pdb", 2 * MB, 2 * MB, Recent, 41, Cat.Code, scan);
        var modules = Dir(app, "node_modules");
        Dir(modules, "node_modules").AddFile("big.js", MB, MB, Recent, 42, Cat.Code, scan);
        Dir(scan.Root, "bin").AddFile("tool.exe", MB, MB, Recent, 43, Cat.Installers, scan);   // a bin with no obj is a plain folder
        Tree.Rollup(scan);

        var found = Hogs.BuildFolders(scan);
        Assert.Equal(new[] { (@"C:\Data\App\bin", 3 * MB), (@"C:\Data\App\obj", 2 * MB), (@"C:\Data\App\node_modules", MB) },
            found.Select(b => (b.Path, b.Bytes)));
    }

    [Fact]
    public void Licence_check_refuses_without_a_valid_licence()
    {
        Assert.Equal(LicenceState.None, Licensing.Status);
        Assert.False(Licensing.Full);
        Directory.CreateDirectory(Paths.LicenceDir);
        File.WriteAllText(Licensing.KeyFile, "ANY-KEY-AT-ALL");
        Assert.Equal(LicenceState.Invalid, Licensing.Status);
        Assert.False(Licensing.Full);
    }

    [Fact]
    public async Task A_scan_refused_by_the_trial_leaves_the_session_as_it_was()
    {
        Session.Allowed = () => false;
        try { await Session.Start(_dir, fast: false); }
        finally { Session.Allowed = () => true; }
        Assert.Null(Session.Scan);
        Assert.False(Session.Scanning);
        Assert.True(Session.MessageIsProblem);
        Assert.StartsWith("The free trial has ended.", Session.Message);
    }
}
