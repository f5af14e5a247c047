using System.Runtime.InteropServices;

namespace Atlas.Core;

/// <summary>
/// Propagates what the scanner found inward. No walk of the tree should ever recompute a size an
/// ancestor already has.
/// </summary>
public static class Tree
{
    /// <summary>The two pseudo-items that hang off a whole-drive scan's root.</summary>
    public const string UnexplainedName = "Not visible to this scan";

    /// <summary>
    /// The overhead and recycled pseudo-items are only added on a rollup, so their names must stay
    /// stable across rescans and deletions.
    /// </summary>
    public const string OverheadName = "File system overhead";
    public const string RecycledName = "Moved to the Recycle Bin since this scan";

    /// <summary>Rolls every directory up so each node carries the totals of its whole subtree.</summary>
    public static void Rollup(ScanResult scan)
    {
        // The global totals are rebuilt from scratch on every rollup; without clearing them a
        // second rollup after a deletion would double every figure.
        Array.Clear(scan.TypeAlloc);
        Array.Clear(scan.TypeCount);
        Array.Clear(scan.Old);
        scan.LinkCount     = 0;
        // The recursion is O(depth) and a pathological tree would take this thread down with it.
        var t = new Thread(() => Roll(scan.Root, scan, stackalloc long[7]), 268_435_456);
        // Join makes the rollup synchronous, so the pseudo-items below always see finished totals.
        t.Start(); t.Join();
        scan.Extras.Clear();
        if (scan.WholeDrive && scan.Overhead > 0)
            scan.Extras.Add(new DirNode { Name = OverheadName, Parent = scan.Root, Flags = NodeFlags.Pseudo,
                                          Alloc = scan.Overhead, Size = scan.Overhead });
        if (scan.Recycled > 0)
            scan.Extras.Add(new DirNode { Name = RecycledName, Parent = scan.Root, Flags = NodeFlags.Pseudo,
                                          Alloc = scan.Recycled, Size = scan.Recycled });
        if (scan.Unexplained > 0)
            scan.Extras.Add(new DirNode { Name = UnexplainedName, Parent = scan.Root, Flags = NodeFlags.Pseudo,
                                          Alloc = scan.Unexplained, Size = scan.Unexplained });
    }

    /// <summary>
    /// parentCats is the caller's stack span; each node adds its per-category bytes into it once,
    /// so no ancestor walks a subtree again.
    /// </summary>
    private static void Roll(DirNode n, ScanResult scan, Span<long> parentCats)
    {
        Span<long> cats    = stackalloc long[7];
        long       size    = n.SmallSize;
        long       alloc   = 0;
        long       newest  = n.NewestFile;
        long       links   = n.Links;
        int        dirs    = 0;
        int        denied  = n.Denied ? 1 : 0;

        // Folded files carry their link count on the node. Individual links are counted in the
        // file loop below.
        scan.LinkCount += n.Links;

        // The bulk of the tree is plain files folded into one set of totals, one entry each.
        if (n.Small != null)
        {
            for (int c = 0; c < 7; c++)
            {
                // Folded files add their allocation but not their size; size for them starts from
                // SmallSize above.
                long b = n.SmallAlloc(c), cn = n.SmallCount(c);
                cats[c] += b;
                alloc   += b;
                // links here counts files of every kind, feeding FileCount.
                links   += cn;
                scan.TypeCount[c] += cn;
            }
            for (int i = 0; i < 3; i++) scan.Old[i] += n.SmallOld(i);
        }

        if (n.Files != null)
        {
            links += n.Files.Count;
            foreach (var f in n.Files)
            {
                // Links are counted as files but add no bytes, so a hard-linked file is never
                // charged twice.
                if (f.Link) { scan.LinkCount++; continue; }
                cats[(int)f.Cat] += f.Alloc;
                alloc += f.Alloc;
                size  += f.Size;
                scan.TypeCount[(int)f.Cat]++;
                // A file older than each of the three cut-offs adds to every matching bucket, so
                // Old[0..2] can overlap.
                for (int i = 0; i < 3; i++) if (f.Modified < scan.Cut[i]) scan.Old[i] += f.Alloc;
            }
        }

        if (n.Dirs != null)
            foreach (var c in n.Dirs)
            {
                Roll(c, scan, cats);
                size   += c.Size;
                alloc  += c.Alloc;
                links  += c.FileCount;
                dirs   += 1 + c.DirCount;
                denied += c.DeniedCount;
                if (c.Modified > newest) newest = c.Modified;
            }

        // FileCount is clamped to int, so a tree with more than int.MaxValue files shows
        // int.MaxValue rather than wrapping negative.
        n.Size = size; n.Alloc = alloc; n.FileCount = (int)Math.Min(links, int.MaxValue);
        n.DirCount = dirs; n.DeniedCount = denied;
        // A folder with no dated file beneath it falls back to its own timestamp.
        n.Modified = newest > 0 ? newest : n.OwnTime;

        // Ties keep the lower category and an empty folder reports category 6.
        int  top = 6;
        long topBytes = 0;
        for (int c = 0; c < 7; c++)
        {
            if (cats[c] > topBytes) { topBytes = cats[c]; top = c; }
            parentCats[c] += cats[c];             // routed inward, not recomputed
            // Only the root's totals become the scan-wide type figures.
            if (n.Parent == null) scan.TypeAlloc[c] = cats[c];
        }
        n.TopCat = (byte)top;
    }

    // ----- paths ----------------------------------------------------------- //

    /// <summary>The absolute path of <paramref name="node"/>. Built on demand, never stored per node.</summary>
    public static string PathOf(DirNode node)
    {
        // Pseudo-items have no place on disk, so their path is empty.
        if (node.Pseudo) return "";
        var parts = new List<string>();
        for (DirNode? n = node; n != null; n = n.Parent) parts.Add(n.Name);
        parts.Reverse();
        var sb = new System.Text.StringBuilder(parts[0]);
        for (int i = 1; i < parts.Count; i++)
        {
            // Skips the separator after a root name that already ends in one, e.g. "C:\" + "Users"
            // gives "C:\Users" rather than "C:\\Users".
            if (sb[^1] != '\\') sb.Append('\\');
            sb.Append(parts[i]);
        }
        return sb.ToString();
    }

    public static string PathOf(DirNode dir, FileEntry file) => Path.Combine(PathOf(dir), file.Name);

    public static int DepthOf(DirNode node)
    {
        int d = 0;
        for (var n = node.Parent; n != null; n = n.Parent) d++;
        return d;
    }

    /// <summary>
    /// Walks the tree for a path Atlas already knows. It never creates nodes.
    /// </summary>
    public static DirNode? Find(ScanResult scan, string path)
    {
        var root = scan.RootPath.TrimEnd('\\');
        path = path.TrimEnd('\\');
        if (path.Equals(root, StringComparison.OrdinalIgnoreCase)) return scan.Root;
        // Requiring root plus a separator stops "C:\Data2" from matching a root of "C:\Data".
        if (!path.StartsWith(root + "\\", StringComparison.OrdinalIgnoreCase)) return null;
        var n = scan.Root;
        foreach (var part in path[(root.Length + 1)..].Split('\\'))
        {
            n = n.Dirs?.Find(d => d.Name.Equals(part, StringComparison.OrdinalIgnoreCase))!;
            if (n == null) return null;
        }
        return n;
    }

    /// <summary>
    /// Takes a deleted directory out of the tree and updates the totals above it.
    /// </summary>
    public static void Remove(ScanResult scan, DirNode node)
    {
        var parent = node.Parent;
        // A node that is the root or no longer in its parent's list is ignored, so a repeated
        // removal changes nothing.
        if (parent == null || parent.Dirs?.Remove(node) != true) return;
        // Freed space is recorded before the rollup so the recycled pseudo-item reflects it.
        scan.Recycled += node.Alloc;
        Rollup(scan);
    }

    public static void Remove(ScanResult scan, DirNode dir, FileEntry file)
    {
        if (dir.Files?.Remove(file) != true) return;
        // A link held no bytes of its own, so removing it frees nothing.
        if (!file.Link) scan.Recycled += file.Alloc;
        Rollup(scan);
    }

    /// <summary>
    /// Walks the whole tree iteratively. It never recurses, so a deep tree costs no stack.
    /// </summary>
    public static IEnumerable<DirNode> Walk(DirNode root)
    {
        var stack = new Stack<DirNode>();
        stack.Push(root);
        while (stack.Count > 0)
        {
            var n = stack.Pop();
            yield return n;
            // Children are visited in reverse order; callers must not depend on order.
            if (n.Dirs != null) foreach (var c in n.Dirs) stack.Push(c);
        }
    }

    /// <summary>The largest files matching <paramref name="keep"/>. A bounded heap, never a full sort.</summary>
    public static List<(DirNode Dir, FileEntry File)> LargestFiles(
        ScanResult scan, Func<FileEntry, bool> keep, int limit = 1000)
    {
        var heap = new PriorityQueue<(DirNode, FileEntry), long>();
        foreach (var dir in Walk(scan.Root))
        {
            if (dir.Files == null) continue;
            foreach (var f in dir.Files)
            {
                if (f.Link || !keep(f)) continue;
                // The queue is a min-heap on allocation, so the smallest kept file is at the head
                // and is replaced only by a strictly larger one.
                if (heap.Count < limit)
                    heap.Enqueue((dir, f), f.Alloc);
                else if (heap.TryPeek(out _, out var smallest) && f.Alloc > smallest)
                    heap.EnqueueDequeue((dir, f), f.Alloc);
            }
        }
        var list = new List<(DirNode, FileEntry)>(heap.Count);
        while (heap.TryDequeue(out var item, out _)) list.Add(item);
        // The heap drains smallest first; the final sort is largest first, with size breaking
        // ties.
        list.Sort((a, b) => b.Item2.Alloc != a.Item2.Alloc
            ? b.Item2.Alloc.CompareTo(a.Item2.Alloc)
            : b.Item2.Size.CompareTo(a.Item2.Size));
        return list;
    }
}
