using Microsoft.Data.Sqlite;

namespace Atlas.Core;

/// <summary>
/// Atlas's history in SQLite (Paths.DbFile): each saved scan with its totals and its larger folders,
/// how full each drive was over time, and the settings. A scan keeps no file names; the folder
/// list is what two scans are compared by.
/// </summary>
public sealed class Db : IDisposable
{
    /// <summary>Folders are saved down to this many levels below the scanned root.</summary>
    public const int Depth = 6;

    /// <summary>Smaller folders are not saved, and smaller changes are not listed.</summary>
    public const long MinChange = 1024 * 1024;

    /// <summary>A folder is left out of the specific list when one folder inside it holds this share of its change.</summary>
    private const double NearlyAll = 0.9;

    private readonly SqliteConnection _connection;
    private readonly object _gate = new();

    public Db(string file)
    {
        var dir = Path.GetDirectoryName(Path.GetFullPath(file));
        if (dir != null) Directory.CreateDirectory(dir);
        _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString());
        _connection.Open();
        Exec("""
            CREATE TABLE IF NOT EXISTS scans (id INTEGER PRIMARY KEY, root TEXT NOT NULL, ts INTEGER NOT NULL,
                method TEXT NOT NULL, volume TEXT NOT NULL, alloc INTEGER NOT NULL, size INTEGER NOT NULL,
                files INTEGER NOT NULL, dirs INTEGER NOT NULL, seconds REAL NOT NULL);
            CREATE INDEX IF NOT EXISTS scans_root ON scans (root);
            CREATE TABLE IF NOT EXISTS folders (scan INTEGER NOT NULL, path TEXT NOT NULL, alloc INTEGER NOT NULL,
                PRIMARY KEY (scan, path));
            CREATE TABLE IF NOT EXISTS usage (volume TEXT NOT NULL, ts INTEGER NOT NULL, used INTEGER NOT NULL,
                total INTEGER NOT NULL, scanned INTEGER NOT NULL);
            CREATE INDEX IF NOT EXISTS usage_volume ON usage (volume, ts);
            CREATE TABLE IF NOT EXISTS settings (key TEXT PRIMARY KEY, value TEXT);
            """);
    }

    /// <summary>The size of the database file, 0 when there is none yet.</summary>
    public static long FileSize()
    {
        var f = new FileInfo(Paths.DbFile);
        return f.Exists ? f.Length : 0;
    }

    public void Dispose() => _connection.Dispose();

    private SqliteCommand Cmd(string sql, params (string Name, object? Value)[] args)
    {
        var cmd = _connection.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (name, value) in args) cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        return cmd;
    }

    private void Exec(string sql, params (string, object?)[] args)
    {
        lock (_gate) { using var cmd = Cmd(sql, args); cmd.ExecuteNonQuery(); }
    }

    // ---- scans ------------------------------------------------------------------

    /// <summary>Saves a finished scan: its totals and every folder of at least MinChange down to Depth levels. Returns its id.</summary>
    public long SaveScan(ScanResult scan)
    {
        lock (_gate)
        {
            using var tx = _connection.BeginTransaction();
            long id;
            using (var cmd = Cmd("INSERT INTO scans (root, ts, method, volume, alloc, size, files, dirs, seconds) " +
                                 "VALUES ($root, $ts, $method, $volume, $alloc, $size, $files, $dirs, $seconds); SELECT last_insert_rowid();",
                       ("$root", scan.RootPath), ("$ts", scan.When), ("$method", scan.Method), ("$volume", scan.Volume),
                       ("$alloc", scan.Root.Alloc), ("$size", scan.Root.Size), ("$files", scan.Root.FileCount),
                       ("$dirs", scan.Root.DirCount), ("$seconds", scan.Seconds)))
            {
                cmd.Transaction = tx;
                id = (long)cmd.ExecuteScalar()!;
            }
            using (var insert = Cmd("INSERT OR REPLACE INTO folders (scan, path, alloc) VALUES ($scan, $path, $alloc)"))
            {
                insert.Transaction = tx;
                var scanParam = insert.Parameters.AddWithValue("$scan", id);
                var pathParam = insert.Parameters.Add("$path", SqliteType.Text);
                var allocParam = insert.Parameters.Add("$alloc", SqliteType.Integer);
                var stack = new Stack<(DirNode Node, string Path, int Depth)>();
                stack.Push((scan.Root, "", 0));
                while (stack.Count > 0)
                {
                    var (node, path, depth) = stack.Pop();
                    if (node.Alloc < MinChange) continue;
                    pathParam.Value = path;
                    allocParam.Value = node.Alloc;
                    insert.ExecuteNonQuery();
                    if (depth == Depth || node.Dirs == null) continue;
                    foreach (var d in node.Dirs)
                        if (!d.Reparse) stack.Push((d, path.Length == 0 ? d.Name : path + "\\" + d.Name, depth + 1));
                }
            }
            tx.Commit();
            return id;
        }
    }

    /// <summary>The saved scans of one location, newest first.</summary>
    public List<ScanRow> Scans(string root)
    {
        var list = new List<ScanRow>();
        lock (_gate)
        {
            using var cmd = Cmd("SELECT id, ts, root, method, alloc, files FROM scans WHERE root = $root COLLATE NOCASE ORDER BY ts DESC, id DESC",
                ("$root", root));
            using var r = cmd.ExecuteReader();
            while (r.Read())
                list.Add(new ScanRow { Id = r.GetInt64(0), Ts = r.GetInt64(1), Root = r.GetString(2), Method = r.GetString(3),
                                       Alloc = r.GetInt64(4), Files = r.GetInt32(5) });
        }
        return list;
    }

    /// <summary>How many scans are saved, and the time of the first.</summary>
    public (int Count, long Since) ScanStats()
    {
        lock (_gate)
        {
            using var cmd = Cmd("SELECT COUNT(*), COALESCE(MIN(ts), 0) FROM scans");
            using var r = cmd.ExecuteReader();
            r.Read();
            return (r.GetInt32(0), r.GetInt64(1));
        }
    }

    private Dictionary<string, long> Folders(long scan)
    {
        var map = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        using var cmd = Cmd("SELECT path, alloc FROM folders WHERE scan = $scan", ("$scan", scan));
        using var r = cmd.ExecuteReader();
        while (r.Read()) map[r.GetString(0)] = r.GetInt64(1);
        return map;
    }

    /// <summary>
    /// The folders that grew or shrank by at least MinChange from one saved scan to another, the
    /// largest change first. Specific leaves out a folder when one folder inside it accounts for
    /// nearly all of its change, so each line is where the change happened.
    /// </summary>
    public List<FolderChange> Changes(long before, long after, bool specific)
    {
        Dictionary<string, long> a, b;
        lock (_gate) { a = Folders(before); b = Folders(after); }
        var all = new Dictionary<string, FolderChange>(StringComparer.OrdinalIgnoreCase);
        foreach (var path in a.Keys.Union(b.Keys, StringComparer.OrdinalIgnoreCase))
        {
            var c = new FolderChange { Path = path, Before = a.GetValueOrDefault(path), After = b.GetValueOrDefault(path) };
            if (Math.Abs(c.Delta) >= MinChange) all[path] = c;
        }
        var list = all.Values.ToList();
        if (specific)
        {
            // A change carried by one child: the same direction, and nearly all of the amount.
            var carried = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var c in list)
            {
                if (c.Path.Length == 0) continue;
                int cut = c.Path.LastIndexOf('\\');
                var parent = cut < 0 ? "" : c.Path[..cut];
                if (all.TryGetValue(parent, out var p) && Math.Sign(p.Delta) == Math.Sign(c.Delta)
                    && Math.Abs(c.Delta) >= NearlyAll * Math.Abs(p.Delta))
                    carried.Add(parent);
            }
            list.RemoveAll(c => carried.Contains(c.Path));
        }
        list.Sort((x, y) => Math.Abs(y.Delta).CompareTo(Math.Abs(x.Delta)));
        return list;
    }

    // ---- how full each drive has been ----------------------------------------------

    /// <summary>Notes how full a drive is now; scanned says whether the reading follows a scan or the start of Atlas.</summary>
    public void LogUsage(VolumeInfo volume, bool scanned) =>
        Exec("INSERT INTO usage (volume, ts, used, total, scanned) VALUES ($volume, $ts, $used, $total, $scanned)",
            ("$volume", volume.Serial), ("$ts", Fmt.Now), ("$used", volume.Used), ("$total", volume.Total), ("$scanned", scanned ? 1 : 0));

    /// <summary>Every reading of one drive, oldest first, and its latest size.</summary>
    public (long[] Times, double[] Used, long Total) Usage(string volume)
    {
        var times = new List<long>();
        var used = new List<double>();
        long total = 0;
        lock (_gate)
        {
            using var cmd = Cmd("SELECT ts, used, total FROM usage WHERE volume = $volume ORDER BY ts", ("$volume", volume));
            using var r = cmd.ExecuteReader();
            while (r.Read()) { times.Add(r.GetInt64(0)); used.Add(r.GetInt64(1)); total = r.GetInt64(2); }
        }
        return (times.ToArray(), used.ToArray(), total);
    }

    // ---- settings -----------------------------------------------------------------

    public Settings LoadSettings()
    {
        var s = new Settings();
        lock (_gate)
        {
            using var cmd = Cmd("SELECT key, value FROM settings");
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var value = r.IsDBNull(1) ? null : r.GetString(1);
                switch (r.GetString(0))
                {
                    case "theme": s.Theme = value ?? s.Theme; break;
                    case "last_location": s.LastLocation = value; break;
                }
            }
        }
        return s;
    }

    public void SaveSettings(Settings s)
    {
        const string sql = "INSERT OR REPLACE INTO settings (key, value) VALUES ($key, $value)";
        Exec(sql, ("$key", "theme"), ("$value", s.Theme));
        Exec(sql, ("$key", "last_location"), ("$value", s.LastLocation));
    }
}
