/*
 * Reads an NTFS drive's master file table straight off the raw volume and turns it into a DirNode
 * tree without asking the file system about each file. Run first gets the cluster size, record
 * size and table location, then reads record 0 to learn which clusters hold the table (TableRuns,
 * DataRuns, Runs). It then reads those clusters in 4 MiB chunks and hands each record to Parse,
 * which stores it by record number in a Table of parallel arrays. If record 0 cannot be read
 * directly, ReadByRecord fetches the records one at a time instead. Build then links folders to
 * their parents from record 5 down, places files and hard-link copies, and Run finishes with
 * totals and timing.
 */
namespace Atlas.Core;

using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

// Reads an NTFS drive's file table directly and rebuilds the folder tree from it, instead of
// asking the file system about every file in turn.
public static partial class MftScanner
{
    private const uint FsctlGetNtfsVolumeData = 589924;
    private const uint FsctlGetNtfsFileRecord = 589928;
    private const uint FileSignature = 1162627398; // "FILE"
    /// <summary>
    /// Size in bytes (4 MiB) of each direct read of the table; Run requires it to be a whole number
    /// of clusters so a chunk never splits a record.
    /// </summary>
    private const int ChunkSize = 4194304;
    /// <summary>
    /// Piece size ReadAt falls back to when a whole chunk read fails.
    /// </summary>
    private const uint Piece = 65536;
    private const long RootRecord = 5;

    private const uint GenericRead = 0x80000000;
    private const uint FileShareRead = 1, FileShareWrite = 2;
    private const uint OpenExisting = 3;

    /// <summary>
    /// Bits of Table.Flags; Build tests (Flags &amp; 3) == 3 for an in-use folder and == 1 for an
    /// in-use file.
    /// </summary>
    private const byte InUse = 1;
    private const byte IsDir = 2;
    private const byte Surrogate = 4;

    // Not offered for now.
    public const bool Offered = false;

    /// <summary>
    /// True when the current Windows identity is in the built-in Administrators role.
    /// </summary>
    public static bool IsElevated()
    {
        using var identity = WindowsIdentity.GetCurrent();
        return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
    }

    public static ScanResult Run(string driveRoot, ScanProgress progress, CancellationToken cancel)
    {
        var scan = new ScanResult { Method = "mft" };
        Scanner.DescribeVolume(scan, driveRoot);
        if (!scan.WholeDrive || !scan.FileSystem.Equals("NTFS", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException("The fast scan works on whole NTFS drives only.");

        // Opens the raw volume, e.g. "C:\" becomes \\.\C:; sharing read and write lets the open
        // succeed while other handles to the drive are open.
        using var volume = Native.CreateFileW(@"\\.\" + scan.DriveRoot.TrimEnd('\\'),
            GenericRead,
            FileShareRead | FileShareWrite,
            IntPtr.Zero, OpenExisting, 0, IntPtr.Zero);
        if (volume.IsInvalid)
            throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(),
                "Windows did not allow the drive to be opened for a fast scan.");

        unsafe
        {
            // NTFS_VOLUME_DATA_BUFFER: BytesPerCluster at 0x2C (4 bytes), BytesPerFileRecordSegment 0x30 (4),
            // MftValidDataLength 0x38 (8), MftStartLcn 0x40 (8).
            byte* vd = stackalloc byte[96];
            // 96 bytes covers every field read below, the last ending at 0x48.
            if (!Native.DeviceIoControl(volume, FsctlGetNtfsVolumeData, null, 0,
                    vd, 96, out _, IntPtr.Zero))
                throw new NotSupportedException("The drive did not describe its file table.");
            long clusterSize = *(uint*)(vd + 44);
            long recordSize = *(int*)(vd + 48);
            long tableBytes = *(long*)(vd + 56);
            long startLcn = *(long*)(vd + 64);
            // With 4096-byte clusters and 1024-byte records there are 4 records per cluster and a
            // chunk is 1024 clusters, so every read holds whole records; other layouts are
            // refused.
            if (recordSize < 512 || recordSize > 4096 || clusterSize < recordSize
                || clusterSize % recordSize != 0 || ChunkSize % clusterSize != 0)
                throw new NotSupportedException("This drive's file table has a layout the fast scan does not read.");
            // Number of records to parse, e.g. a 1 GiB valid length with 1024-byte records gives
            // 1,048,576.
            long count = tableBytes / recordSize;
            Log.Write($"Fast scan of {scan.DriveRoot}: cluster {clusterSize}, record {recordSize}, "
                     + $"table {tableBytes} bytes starting at cluster {startLcn}, volume {scan.VolTotal} bytes.");

            var t = new Table(count);
            // Aligned to 4096 so the buffer suits the sector-aligned reads raw volume handles
            // need; freed in the finally below even when a read throws.
            byte* buf = (byte*)NativeMemory.AlignedAlloc((nuint)ChunkSize, 4096);
            try
            {
                // Record 0 is the file table's own file record, and its $DATA attribute says
                // where every fragment of the table is.
                string why;
                // Reads 4096 bytes at the table's first cluster, enough for record 0 since record
                // size is at most 4096.
                if (!TryRead(volume, startLcn * clusterSize, buf, 4096, out why))
                {
                    // The drive cannot be read directly - ask the file system for each record instead.
                    Log.Write($"Fast scan: direct read refused ({why}); asking the file system for each record instead.");
                    ReadByRecord(volume, t, buf, (int)recordSize, count, progress, cancel);
                }
                else
                {
                    var runs = TableRuns(volume, buf, (int)recordSize, clusterSize);
                    Log.Write($"Fast scan: the table is in {runs.Count} piece(s): "
                             + string.Join(", ", runs.Take(12).Select(r => $"{r.Length} clusters at {r.Lcn}"))
                             + (runs.Count > 12 ? ", ..." : ""));
                    // Each run must have a real start and length and end within the volume,
                    // allowing one cluster of slack.
                    if (runs.Exists(r => r.Lcn < 0 || r.Length <= 0 || (r.Lcn + r.Length) * clusterSize > scan.VolTotal + clusterSize))
                        throw new NotSupportedException("The file table's location did not make sense.");
                    // The runs must together cover the table's valid length, or later records
                    // would be missing.
                    if (runs.Sum(r => r.Length) * clusterSize < tableBytes)
                        throw new NotSupportedException("The file table's location could not be worked out in full.");

                    // done is both the count of parsed records and the record number of the next
                    // one; read counts bytes for progress.
                    long done = 0, read = 0;
                    foreach (var (lcn, length) in runs)
                    {
                        long at = lcn * clusterSize;
                        long left = length * clusterSize;
                        // Stops at count even if the runs extend past the valid length, so
                        // clusters allocated beyond it are never parsed.
                        while (left > 0 && done < count)
                        {
                            cancel.ThrowIfCancellationRequested();
                            // left is a whole number of clusters and ChunkSize a multiple of the
                            // cluster size, so want always holds whole records.
                            uint want = (uint)Math.Min(left, ChunkSize);
                            ReadAt(volume, at, buf, want);
                            for (uint off = 0; (long)off + recordSize <= want && done < count; off += (uint)recordSize, done++)
                                Parse(t, done, buf + off, (int)recordSize, count, false);
                            at += want;
                            left -= want;
                            read += want;
                            // Clamped because the runs can hold more bytes than the valid length.
                            progress.Fraction = Math.Min(1.0, read / (double)tableBytes);
                            progress.Files = done;
                            progress.Current = "Reading the file table: " + Fmt.Size(read) + " of " + Fmt.Size(tableBytes);
                        }
                    }
                }
            }
            finally
            {
                NativeMemory.AlignedFree(buf);
            }

            cancel.ThrowIfCancellationRequested();
            progress.Current = "Building the folder tree";
            Build(scan, t, progress);
            scan.Overhead = t.Overhead;
            Tree.Rollup(scan);

            // Free and total space are read again after the scan and the tree rolled up a second
            // time with the new figures.
            var after = VolumeInfo.Read(scan.DriveRoot);
            if (after != null)
            {
                scan.VolTotal = after.Total;
                scan.VolFree = after.Free;
                Tree.Rollup(scan);
            }

            scan.Seconds = progress.Clock.Elapsed.TotalSeconds;
            scan.When = Fmt.Now;
            return scan;
        }
    }

    // Asks the file system for the records one at a time, from the last down, so records
    // that cannot be handed over are skipped instead of the whole scan being thrown away.
    private static unsafe void ReadByRecord(SafeFileHandle volume, Table table, byte* buffer, int recordSize,
        long count, ScanProgress progress, CancellationToken cancel)
    {
        // The answer holds a 12-byte header (8-byte record number, 4-byte length) followed by the
        // record itself; the caller's 4 MiB buffer easily fits it.
        uint bytes = (uint)(12 + recordSize);
        long record = count - 1;
        long asked = 0;
        while (record >= 0)
        {
            // asked starts at 0, so cancellation and progress are checked on the first request and
            // then every 16384.
            if ((asked++ & 0x3FFF) == 0)
            {
                cancel.ThrowIfCancellationRequested();
                progress.Fraction = 1.0 - record / (double)Math.Max(1, count);
                progress.Files = asked;
                progress.Current = $"Reading the file table: record {count - record:N0} of {count:N0}";
            }
            long asking = record;
            // A failed call or an answer under 60 bytes is treated as a record that could not be
            // fetched.
            if (!Native.DeviceIoControl(volume, FsctlGetNtfsFileRecord, &asking, 8, buffer, bytes, out uint got, IntPtr.Zero)
                || got < 60)
            {
                // A record the file system could not give back is skipped, but the very first
                // request failing means the records are not available at all.
                int err = Marshal.GetLastWin32Error();
                // After many requests, failures among the first sixteen records are skipped
                // instead of logging each one.
                if (asked > 16 && record < FirstUserRecord) { record--; continue; }
                Log.Write($"Fast scan: record {record} could not be fetched (error {err}).");
                // asked is 1 only on the very first request, so only a failure there ends the
                // whole scan.
                if (asked <= 1) throw new NotSupportedException($"Windows would not hand over the drive's file records (error {err}).");
                record--;
                continue;
            }
            // The low 48 bits of the returned file reference are the record number; the upper 16
            // are dropped.
            long returnedRecord = *(long*)buffer & 0xFFFFFFFFFFFFL;
            // The answer is about the nearest record in use at or below the one asked for -
            // anything else is not usable.
            if (returnedRecord > record || returnedRecord < 0)
            {
                record--;
                continue;
            }
            Parse(table, returnedRecord, buffer + 12, recordSize, count, true);
            // Continues just below the record answered, e.g. asking 1000 and getting 990 next asks
            // 989, skipping the unused records between.
            record = returnedRecord - 1;
        }
        progress.Fraction = 1;
    }

    /// <summary>
    /// On a failed read of more than 64 KiB, pieces are read in order until one fails, and the
    /// error names the offset where it stopped; e.g. if the fourth piece fails, offset moves on by
    /// 3 × 65536.
    /// </summary>
    private static unsafe void ReadAt(SafeFileHandle volume, long offset, byte* buffer, uint bytes)
    {
        // A failed large read is tried again in smaller pieces, to narrow down where it fails.
        if (TryRead(volume, offset, buffer, bytes, out string why)) return;
        if (bytes > Piece)
        {
            Log.Write($"Fast scan: a read of {bytes} bytes at {offset} failed ({why}); trying {Piece}-byte pieces.");
            uint done = 0;
            while (done < bytes)
            {
                uint part = Math.Min(Piece, bytes - done);
                if (!TryRead(volume, offset + done, buffer + done, part, out why)) break;
                done += part;
            }
            if (done == bytes) return;
            offset += done;
        }
        Log.Write($"Fast scan: reading at {offset} failed ({why}).");
        throw new NotSupportedException("Windows would not read the drive's file table directly (" + why + ").");
    }

    /// <summary>
    /// Seeks from the start of the volume and reads; why stays empty on success and names the
    /// failing step otherwise.
    /// </summary>
    private static unsafe bool TryRead(SafeFileHandle volume, long offset, byte* buffer, uint bytes, out string why)
    {
        why = "";
        if (!Native.SetFilePointerEx(volume, offset, out _, 0))
        { why = "seek error " + Marshal.GetLastWin32Error(); return false; }
        if (!Native.ReadFile(volume, buffer, bytes, out uint got, IntPtr.Zero))
        { why = "read error " + Marshal.GetLastWin32Error(); return false; }
        // A short read counts as a failure, since callers parse the full buffer.
        if (got != bytes) { why = $"only {got} of {bytes} bytes came back"; return false; }
        return true;
    }

    // Restores the USA protection words in place.
    private static unsafe bool Fixup(byte* p, int recordSize)
    {
        // The update sequence array holds a check word and then one saved word per sector, so
        // usaCount - 1 sectors; e.g. 1024 bytes with usaCount 3 gives 512-byte sectors. Each
        // sector's last two bytes must equal the check word and are replaced by the saved word; a
        // mismatch means a torn or damaged record.
        int usaOffset = *(ushort*)(p + 4), usaCount = *(ushort*)(p + 6);
        if (usaCount < 2 || usaOffset + usaCount * 2 > recordSize) return false;
        int sector = recordSize / (usaCount - 1);
        if (sector < 2) return false;
        ushort first = *(ushort*)(p + usaOffset);
        for (int s = 1; s < usaCount; s++)
        {
            ushort* stamp = (ushort*)(p + s * sector - 2);
            if (*stamp != first) return false;
            *stamp = *(ushort*)(p + usaOffset + s * 2);
        }
        return true;
    }

    /// <summary>
    /// Decodes an NTFS run list: each header byte gives the byte widths of a length (low nibble)
    /// and a signed start delta (high nibble). E.g. header 0x31, length 0x40, delta bytes 00 10 00
    /// adds 64 clusters at 4096. Runs with no delta are sparse and skipped without moving lcn.
    /// </summary>
    private static unsafe void Runs(byte* p, byte* limit, List<(long Lcn, long Length)> into)
    {
        long lcn = 0;
        while (p < limit && *p != 0)
        {
            int lenSize = *p & 0xF, offSize = *p >> 4;
            p++;
            // A malformed header or a run past limit ends decoding with the runs found so far.
            if (lenSize == 0 || lenSize > 8 || offSize > 8 || p + lenSize + offSize > limit) return;
            long length = 0;
            for (int i = 0; i < lenSize; i++)
                length |= (long)p[i] << (8 * i);
            p += lenSize;
            long delta = 0;
            for (int i = 0; i < offSize; i++)
                delta |= (long)p[i] << (8 * i);
            // Sign-extends a negative delta, since a run may lie before the previous one; an
            // 8-byte delta already carries its sign.
            if (offSize > 0 && offSize < 8 && (p[offSize - 1] & 0x80) != 0) delta |= -1L << (8 * offSize);
            p += offSize;
            if (offSize != 0) { lcn += delta; into.Add((lcn, length)); }
        }
    }

    /// <summary>
    /// Walks a record's attributes from the first-attribute offset at byte 20, appending runs of
    /// the unnamed non-resident $DATA attribute. When elsewhere is given, entries of a resident
    /// attribute list that point to other records holding unnamed $DATA are collected too, paired
    /// with their starting VCN from offset 8.
    /// </summary>
    private static unsafe void DataRuns(byte* record, int recordSize, List<(long Lcn, long Length)> runs,
        List<(long Lcn, long Records)> elsewhere)
    {
        for (int a = *(ushort*)(record + 20); a + 16 <= recordSize;)
        {
            byte* at = record + a;
            uint type = *(uint*)at, length = *(uint*)(at + 4);
            // Stops at the end marker or any attribute whose length is too small or runs past the
            // record.
            if (type == EndMarker || length < 16 || a + length > recordSize) break;
            if (type == 32 && elsewhere != null) // $ATTRIBUTE_LIST
            {
                if (at[8] != 0) throw new NotSupportedException("The file table is too fragmented for the fast scan.");
                byte* item = at + *(ushort*)(at + 20);
                byte* end = item + *(uint*)(at + 16);
                while (item + 26 <= end)
                {
                    int itemLength = *(ushort*)(item + 4);
                    if (itemLength == 0) break;
                    long where = *(long*)(item + 16) & 0xFFFFFFFFFFFFL;
                    // Entries pointing to record 0 are skipped, since that record is the one
                    // already being read.
                    if (*(uint*)item == 128 && item[6] == 0 && where != 0)
                        elsewhere.Add((*(long*)(item + 8), where));
                    item += itemLength;
                }
            }
            else if (type == 128 && at[8] != 0 && at[9] == 0 && length >= 64) // unnamed, non-resident $DATA
                Runs(at + *(ushort*)(at + 32), at + length, runs);
            a += (int)length;
        }
    }

    /// <summary>
    /// Requires record 0 to carry the FILE signature and pass Fixup, then extends its run list with
    /// the $DATA runs of every further record the attribute list names.
    /// </summary>
    private static unsafe List<(long Lcn, long Length)> TableRuns(SafeFileHandle volume, byte* record,
        int recordSize, long clusterSize)
    {
        if (*(uint*)record != FileSignature || !Fixup(record, recordSize))
            throw new NotSupportedException("The file table's first record could not be read.");
        var runs = new List<(long Lcn, long Length)>();
        var extension = new List<(long Lcn, long Records)>();
        DataRuns(record, recordSize, runs, extension);
        byte* buffer = (byte*)NativeMemory.AlignedAlloc(8192, 4096);
        try
        {
            // Each further record holding more of the table's runs is found through the runs
            // known so far, read, and its runs added.
            var records = extension.OrderBy(e => e.Lcn).Select(e => e.Records).Distinct().ToList();
            foreach (long where in records)
            {
                // The record need not start on a 4 KB boundary, so two aligned pages around it
                // are read and the offset it starts at is taken.
                long start = where * recordSize;
                long lcn = start / clusterSize;
                long within = -1;
                long prefix = 0;
                foreach (var (runLcn, length) in runs)
                {
                    // Maps the record's cluster within the table to a drive position, e.g. record
                    // 40 × 1024 bytes is table cluster 10 with 4096-byte clusters; with runs
                    // (1000, 8) and (5000, 16) it lies in the second run at cluster 5002.
                    if (lcn < prefix + length) { within = (runLcn + (lcn - prefix)) * clusterSize + start % clusterSize; break; }
                    prefix += length;
                }
                if (within < 0) throw new NotSupportedException("The file table is too fragmented for the fast scan.");
                // A record starts less than 4096 bytes into the aligned page and is at most 4096
                // bytes, so 8192 bytes always hold it.
                ReadAt(volume, within / 4096 * 4096, buffer, 8192);
                byte* p = buffer + within % 4096;
                if (*(uint*)p != FileSignature || !Fixup(p, recordSize))
                    throw new NotSupportedException("Part of the file table's own record could not be read.");
                // Passing null stops attribute lists in these records from being followed further.
                DataRuns(p, recordSize, runs, null);
            }
            return runs;
        }
        finally
        {
            NativeMemory.AlignedFree(buffer);
        }
    }

    // Builds the folder tree - folders first, then links and entries.
    private static void Build(ScanResult scan, Table t, ScanProgress progress)
    {
        long n = t.Flags.Length;
        if (n <= RootRecord || (t.Flags[RootRecord] & IsDir) == 0)
            throw new NotSupportedException("The drive's root folder was not found in the file table.");
        var folder = new DirNode[n];
        // Every in-use folder that has a name gets a node, marked Reparse when its Surrogate bit
        // is set.
        for (long i = 0; i < n; i++)
            if ((t.Flags[i] & 3) == 3 && t.Name[i] != null)
                folder[i] = new DirNode { Name = t.Name[i], OwnTime = t.Modified[i],
                    Flags = (t.Flags[i] & Surrogate) != 0 ? NodeFlags.Reparse : 0 };
        // Record 5 is the drive's root folder.
        DirNode root = folder[RootRecord] ?? throw new NotSupportedException("The drive's root folder was not found in the file table.");
        root.Name = scan.RootPath;
        scan.Root = root;

        // Folders with an out-of-range or missing parent, or that name themselves, stay unattached
        // and so are not reachable from the root.
        for (long i = 0; i < n; i++)
        {
            var dir = folder[i];
            if (dir == null || i == RootRecord || t.Parent[i] >= n) continue;
            if (folder[t.Parent[i]] is { } parent && !ReferenceEquals(parent, dir))
            {
                dir.Parent = parent;
                (parent.Dirs ??= new()).Add(dir);
            }
        }

        // Only folders that can be reached from the root take files.
        var reachable = new HashSet<DirNode>(Tree.Walk(root));
        DirNode? Valid(uint record) => record < n && folder[record] is { } d && reachable.Contains(d) ? d : null;

        // The further names of hard-linked files, by the record they belong to.
        var copies = t.Links.GroupBy(l => l.StableId).ToDictionary(g => g.Key, g => g.ToList());

        long files = 0, bytes = 0;
        for (long i = 0; i < n; i++)
        {
            if ((t.Flags[i] & 3) != 1) continue; // in use, not a directory
            string? name = t.Name[i];
            if (name == null) continue;
            var home = Valid(t.Parent[i]);
            // E.g. a file named in \B with a link in \A: "\A" sorts first ordinally, so \A keeps
            // the file under the link's name and \B counts a link.
            if (copies.TryGetValue((uint)i, out var more))
            {
                // The copy whose folder path sorts first keeps the file; every other folder
                // holding a copy counts a link.
                var homes = new List<DirNode>();
                if (home != null) homes.Add(home);
                string? chosen = home == null ? null : Tree.PathOf(home);
                foreach (var link in more)
                {
                    var dir = Valid(link.Parent);
                    if (dir == null) continue;
                    homes.Add(dir);
                    string path = Tree.PathOf(dir);
                    if (chosen == null || string.CompareOrdinal(path, chosen) < 0)
                    { chosen = path; home = dir; name = link.Name; }
                }
                // Only one occurrence of the chosen folder is passed over, so a second copy in
                // that same folder still counts as a link.
                bool spent = false;
                foreach (var dir in homes)
                {
                    if (ReferenceEquals(dir, home) && !spent) { spent = true; continue; }
                    dir.Links++;
                }
            }
            // A file with no reachable folder is left out of the tree and the totals.
            if (home == null) continue;
            // The category comes from the chosen name and the record number becomes the file's Id.
            home.AddFile(name, t.Size[i], t.Alloc[i], t.Modified[i], i, Cat.Of(name), scan);
            files++;
            bytes += t.Alloc[i];
        }
        progress.Files = files;
        // Counts every reachable folder, the root included.
        progress.Dirs = reachable.Count;
        progress.Bytes = bytes;
    }

    /// <summary>
    /// Per-record fields indexed by record number and filled by Parse; Links collects further names
    /// of hard-linked files and Overhead ends up as ScanResult.Overhead.
    /// </summary>
    private sealed class Table(long count)
    {
        public readonly long[] Size = new long[count];
        public readonly long[] Alloc = new long[count];
        public readonly long[] Modified = new long[count];
        public readonly uint[] Parent = new uint[count];
        public readonly string?[] Name = new string?[count];
        public readonly byte[] Flags = new byte[count];
        public readonly List<(uint StableId, uint Parent, string Name)> Links = new();
        public long Overhead;
    }
}
