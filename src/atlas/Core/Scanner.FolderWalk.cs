using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Atlas.Core;

// =========================================================================================
//  The ordinary scanner. It walks the folder tree on 4 to 16 threads. Each folder is read
//  with GetFileInformationByHandleEx, 256 KB of directory entries per kernel round trip,
//  and falls back to FindFirstFileEx where that class is refused. Only files of 256 KB or
//  more keep their name; smaller ones are counted without one.
//
//  Two refinements, both deliberate:
//   - Hard links. A file reached twice is counted once. The copy whose folder path sorts
//     first wins, regardless of which thread gets there first, so the figures are identical
//     between runs. The bookkeeping is striped 64 ways.
//   - Reparse points (junctions, symlinks) are listed but never descended into.
// =========================================================================================
public sealed class Scanner
{
    const int BufferSize = 256 * 1024;
    const int Stripes = 64;
    const long NamedSize = 256 * 1024;        // files at least this large keep their name

    // FILE_INFO_BY_HANDLE_CLASS: the restart class for the first call on a handle, then the plain one.
    const int FileIdBothDirectoryInfo = 10;
    const int FileIdBothDirectoryRestartInfo = 11;

    // CreateFileW arguments for opening a folder to list it.
    const uint ListDirectory = 1;
    const uint ShareAll = 7;
    const uint OpenExisting = 3;
    const uint BackupSemantics = 0x02000000;

    // Offsets into FILE_ID_BOTH_DIR_INFO.
    const int NextOffset = 0;
    const int LastWriteOffset = 24;
    const int SizeOffset = 40;
    const int AllocationOffset = 48;
    const int AttributesOffset = 56;
    const int NameLengthOffset = 60;
    const int ReparseTagOffset = 64;
    const int FileIdOffset = 96;
    const int NameOffset = 104;

    const uint AttributeDirectory = 0x10;
    const uint AttributeReparsePoint = 0x400;
    const uint NameSurrogate = 0x20000000;
    // Sparse, compressed, offline, recall on open, recall on data access: the size on disk has to be asked for.
    const uint AttributesMeasured = 0x441A00;

    readonly ScanProgress _progress;
    readonly CancellationToken _cancel;
    readonly ScanResult _scan = new();
    /// <summary>
    /// A stack, so the folders found last are listed first: the walk goes depth first, and the
    /// queue stays small even on a wide tree.
    /// </summary>
    readonly BlockingCollection<DirNode> _queue = new(new ConcurrentStack<DirNode>());
    readonly Dictionary<long, (DirNode Node, byte Cat)>[] _seen = new Dictionary<long, (DirNode, byte)>[Stripes];
    int _pending;

    // Set once the bulk class is refused: from then on every folder is listed with FindFirstFileEx.
    volatile bool _noBulkQuery;

    Scanner(ScanProgress progress, CancellationToken cancel)
    {
        _progress = progress;
        _cancel = cancel;
        for (var i = 0; i < Stripes; i++) _seen[i] = [];
    }

    public static ScanResult Run(string path, ScanProgress progress, CancellationToken cancel) => new Scanner(progress, cancel).Scan(path);

    /// <summary>Who the volume is and whether this is a whole drive: the questions the finished scan answers.</summary>
    public static void DescribeVolume(ScanResult scan, string path)
    {
        var full = Path.GetFullPath(path);
        var root = Path.GetPathRoot(full) ?? full;
        scan.WholeDrive = full.TrimEnd('\\').Equals(root.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);
        scan.RootPath = scan.WholeDrive ? root : full.TrimEnd('\\');
        scan.DriveRoot = root;
        var info = VolumeInfo.Read(root);
        if (info != null)
        {
            scan.Volume = info.Serial; scan.FileSystem = info.FileSystem; scan.Label = info.Label;
            scan.VolTotal = info.Total; scan.VolFree = info.Free; scan.ClusterSize = info.ClusterSize;
        }
    }

    ScanResult Scan(string path)
    {
        DescribeVolume(_scan, path);
        _scan.Root = new DirNode { Name = _scan.RootPath };
        if (!Directory.Exists(_scan.RootPath)) throw new DirectoryNotFoundException($"{_scan.RootPath} is not a folder that can be scanned.");

        // Two threads per processor, since most of the wait is on the disk rather than the
        // processor, held between 4 and 16 whatever the machine.
        var threads = Math.Clamp(Environment.ProcessorCount * 2, 4, 16);
        // The root counts as pending before any worker starts, so no thread can see the count at
        // zero and close the queue too early.
        _pending = 1;
        _queue.Add(_scan.Root);
        var pool = new Thread[threads];

        for (var i = 0; i < threads; i++)
        {
            pool[i] = new Thread(Work) { IsBackground = true, Name = $"Atlas scan {i}" };
            pool[i].Start();
        }
        foreach (var t in pool) t.Join();          // every thread ends when the queue empties

        // Cancellation is checked only after every thread has joined, so no thread is still
        // writing into the tree when the scan is thrown away.
        _cancel.ThrowIfCancellationRequested();
        foreach (var d in _seen) d.Clear();               // the index is not kept with the scan

        // Roll up, then re-read the volume's figures now that the scan is done and roll up again.
        Tree.Rollup(_scan);
        var final = VolumeInfo.Read(_scan.DriveRoot);
        if (final != null) { _scan.VolTotal = final.Total; _scan.VolFree = final.Free; Tree.Rollup(_scan); }

        _scan.Seconds = _progress.Clock.Elapsed.TotalSeconds;
        _scan.When = Fmt.Now;
        return _scan;
    }

    struct Found
    {
        public string Name;                       // empty when it was not materialised
        public long Size, Alloc, Modified, Id;
        public byte Cat;
    }

    unsafe void Work()
    {
        var buffer = (byte*)NativeMemory.Alloc(BufferSize);
        var files = new List<Found>(256); var dirs = new List<DirNode>(32);
        try
        {
            foreach (var folder in _queue.GetConsumingEnumerable())
            {
                // Once cancelled, the folders still queued are drained without being read, so the
                // pending count still falls to zero and the threads end.
                try { if (!_cancel.IsCancellationRequested) Process(folder, buffer, files, dirs); }
                catch (Exception ex) { folder.Flags |= NodeFlags.Denied; Interlocked.Increment(ref _progress.Denied); Log.Write($"Scan: {Tree.PathOf(folder)}: {ex.Message}"); }
                // Each folder decrements once, after its own subfolders have been added, so the
                // count reaches zero only when nothing is queued and nothing is being listed. Then
                // the queue is closed and every thread leaves its loop.
                if (Interlocked.Decrement(ref _pending) == 0) _queue.CompleteAdding();
            }
        }
        finally { NativeMemory.Free(buffer); }
    }

    unsafe void Process(DirNode node, byte* buffer, List<Found> files, List<DirNode> dirs)
    {
        files.Clear(); dirs.Clear();
        var path = Tree.PathOf(node);                     // reconstructed, never stored per node
        _progress.Current = path;

        // The bulk listing is tried first unless it has been refused before. FindFirstFileEx runs
        // when the bulk listing returns false without marking the folder denied, which is only
        // when the class was refused.
        if (!(!_noBulkQuery && ListBulk(node, path, buffer, files, dirs)) && !node.Denied)
            ListFind(node, path, files, dirs);

        if (node.Denied) { Interlocked.Increment(ref _progress.Denied); return; }

        // One lock on the folder for all of its files and subfolders.
        long added = 0;
        lock (node)
        {
            foreach (var f in files) { node.AddFile(f.Name, f.Size, f.Alloc, f.Modified, f.Id, f.Cat, _scan); added += f.Alloc; }
            if (dirs.Count > 0) node.Dirs = [.. dirs];
        }
        // CountOnce may take the lock of another folder while it holds a shard lock. If the
        // folder's own lock were still held, two threads could each wait on the other.
        foreach (var f in files) CountOnce(node, f);      // outside that lock: see CountOnce

        Interlocked.Add(ref _progress.Files, files.Count);
        Interlocked.Add(ref _progress.Bytes, added);
        Interlocked.Increment(ref _progress.Dirs);

        foreach (var d in dirs)
            if (!d.Reparse) { Interlocked.Increment(ref _pending); _queue.Add(d); }
    }

    /// <summary>Counts each file once, however many paths lead to it.</summary>
    /// <remarks>
    ///  Where two folders hold the same file identity, the folder whose path sorts first keeps
    ///  it, whatever order the threads reach it in, which is what makes the figures reproducible.
    /// </remarks>
    void CountOnce(DirNode node, in Found f)
    {
        // ListFind always records identity 0, so files listed that way are never matched as hard
        // links.
        if (f.Id is -1 or 0) return;                      // identity unknown: count it
        // The identity is cast to unsigned first, so a negative identity still gives a stripe from
        // 0 to 63.
        var shard = _seen[(int)((ulong)f.Id % Stripes)];
        lock (shard)
        {
            // The first sighting keeps the file with no comparison. A later sighting of the same
            // identity decides which folder gives it up.
            if (!shard.TryGetValue(f.Id, out var seen)) { shard[f.Id] = (node, f.Cat); return; }
            // Ordinal comparison of the full paths picks the same owner whatever order the threads
            // arrive in. For example, C:\A\x beats C:\B\x, so the folder under B always gives the
            // file up.
            if (!ReferenceEquals(seen.Node, node) && string.CompareOrdinal(Tree.PathOf(node), Tree.PathOf(seen.Node)) < 0)
            {
                // This path sorts first: the earlier owner gives the file up.
                lock (seen.Node) seen.Node.Disown(f.Id, f.Size, f.Alloc, f.Modified, seen.Cat, _scan);
                shard[f.Id] = (node, f.Cat);
            }
            else lock (node) node.Disown(f.Id, f.Size, f.Alloc, f.Modified, f.Cat, _scan);
            // Exactly one copy is disowned either way, so its allocation comes off the progress
            // total once.
            Interlocked.Add(ref _progress.Bytes, -f.Alloc);
        }
    }

    DirNode Child(DirNode parent, string name, uint attributes, uint reparseTag, long modified) => new()
    {
        Name = name,
        Parent = parent,
        OwnTime = modified,
        Flags = (attributes & AttributeReparsePoint) != 0 && (reparseTag & NameSurrogate) != 0 ? NodeFlags.Reparse : NodeFlags.None,
    };

    unsafe bool ListBulk(DirNode node, string path, byte* buffer, List<Found> files, List<DirNode> dirs)
    {
        using var handle = Native.CreateFileW(Native.Long(path), ListDirectory,
            ShareAll, 0, OpenExisting, BackupSemantics, 0);
        if (handle.IsInvalid)
        {
            var err = Marshal.GetLastWin32Error();
            // The folder can vanish between the parent listing it and us opening it:
            // that is not a problem worth a red dot.
            if (err is 2 or 3) return true;                      // file or path not found
            node.Flags |= NodeFlags.Denied;                      // no access, remote error
            return false;
        }
        var cluster = Math.Max(1L, _scan.ClusterSize);

        bool first = true;
        for (; ; )
        {
            if (!Native.GetFileInformationByHandleEx(handle,
                    first ? FileIdBothDirectoryRestartInfo : FileIdBothDirectoryInfo, buffer, BufferSize))
            {
                var err = Marshal.GetLastWin32Error();
                // Error 18 means no more files. On the first call, error 2 means the folder has no
                // entries.
                if (err == 18 || (err == 2 && first)) return true;   // no more files, or an empty folder
                if (first)
                {
                    // The class is refused here: do not ask again, FindFirstFileEx comes next.
                    if (err is 1 or 50 or 87) { _noBulkQuery = true; return false; }
                    node.Flags |= NodeFlags.Denied;                  // access lost between open and read
                    return false;
                }
                Log.Write($"Scan: {path}: listing stopped with error {err}.");
                // A failure after some entries have been read keeps what was already listed, and
                // the folder is not marked denied.
                return true;
            }
            first = false;
            byte* p = buffer;
            for (; ; )
            {
                var next = *(uint*)(p + NextOffset);
                var attributes = *(uint*)(p + AttributesOffset);
                var nameBytes = *(int*)(p + NameLengthOffset);
                var name = (char*)(p + NameOffset);
                var length = nameBytes / 2;

                // This skips only the "." and ".." entries. Other names that start with a dot are
                // kept.
                if (!(name[0] == '.' && (length == 1 || (length == 2 && name[1] == '.'))))
                {
                    var modified = *(long*)(p + LastWriteOffset);
                    if ((attributes & AttributeDirectory) != 0)
                        dirs.Add(Child(node, new string(name, 0, length), attributes, *(uint*)(p + ReparseTagOffset), modified));
                    else
                    {
                        var span = new ReadOnlySpan<char>(name, length);
                        var size = *(long*)(p + SizeOffset);
                        var alloc = *(long*)(p + AllocationOffset);
                        // Less than a cluster: charged nothing.
                        if (alloc < cluster && alloc % cluster != 0) alloc = 0;
                        files.Add(new Found
                        {
                            Name = size >= NamedSize || alloc >= NamedSize ? new string(span) : "",
                            Size = size, Alloc = alloc, Modified = modified, Id = *(long*)(p + FileIdOffset),
                            Cat = Cat.Of(span),
                        });
                    }
                }
                if (next == 0) break;
                // NextOffset is relative to the current entry, and 0 marks the last entry in the
                // buffer.
                p += next;
            }
        }
    }

    /// <summary>FindFirstFileEx over \\?\: the same walk, where the bulk class is refused.</summary>
    unsafe void ListFind(DirNode node, string path, List<Found> files, List<DirNode> dirs)
    {
        var prefix = Native.Long(path).TrimEnd('\\') + "\\";
        // Basic information level, name match, large fetch.
        var handle = Native.FindFirstFileExW(prefix + "*", 1, out var data, 0, IntPtr.Zero, 2);
        if (handle == new IntPtr(-1))
        {
            var err = Marshal.GetLastWin32Error();
            // The folder was removed between being listed and being opened, or it is empty:
            // that is no access issue and not worth a red dot.
            switch (err) { case 2: case 18: break; default: node.Flags |= NodeFlags.Denied; break; }
            return;
        }
        var cluster = Math.Max(1L, _scan.ClusterSize);
        try
        {
            do
            {
                var name = data.Name;
                // In a do-while, continue still runs FindNextFileW, so the skipped entry does not
                // end the walk.
                if (name == "." || name == "..") continue;
                if ((data.Attributes & AttributeDirectory) != 0) { dirs.Add(Child(node, name, data.Attributes, data.Reserved0, data.LastWriteTime)); continue; }

                var size = (long)data.SizeHigh << 32 | data.SizeLow;
                // Sparse, compressed and offline files are measured for their real size on disk
                // instead of being rounded.
                var alloc = (data.Attributes & AttributesMeasured) != 0
                    ? Native.CompressedSize(prefix + name, size)
                    : (size + cluster - 1) / cluster * cluster;
                files.Add(new Found { Name = name, Size = size, Alloc = alloc, Modified = data.LastWriteTime, Id = 0, Cat = Cat.Of(name) });
            }
            while (Native.FindNextFileW(handle, out data));
        }
        finally { Native.FindClose(handle); }
    }
}
