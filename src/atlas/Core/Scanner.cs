namespace Atlas.Core;

// File kinds by extension.  An extension listed under two kinds ("ts") goes to the later one.
public static class Cat
{
    public const int Video = 0, Images = 1, Documents = 2, Archives = 3, Installers = 4, Code = 5, Other = 6, Count = 7;

    public static readonly string[] Names = { "Video", "Images", "Documents", "Archives", "Installers", "Code", "Other" };

    // Extensions are packed into a number, so a lookup needs no string.
    private static readonly Dictionary<ulong, byte> Map = Build();

    private static Dictionary<ulong, byte> Build()
    {
        var m = new Dictionary<ulong, byte>();
        // The later Add overwrites the earlier entry, which is why a repeated extension ends in
        // the later kind.
        void Add(int c, string list) { foreach (var e in list.Split(' ')) { var k = Key(e); if (k != 0) m[k] = (byte)c; } }
        Add(Video, "mp4 mkv avi mov wmv flv webm m4v mpg mpeg m2ts mts ts vob 3gp ogv divx rmvb asf f4v");
        Add(Images, "jpg jpeg png gif bmp tif tiff webp heic heif raw cr2 cr3 nef arw dng orf rw2 psd psb ai svg ico jfif avif xcf");
        Add(Documents, "pdf doc docx docm xls xlsx xlsm xlsb ppt pptx pptm txt rtf odt ods odp csv tsv md epub mobi azw3 djvu one pages numbers key msg eml pst ost xps tex log");
        Add(Archives, "zip rar 7z tar gz tgz bz2 xz zst cab iso img vhd vhdx vmdk wim esd lz lzma arj jar war nupkg bak dmp");
        Add(Installers, "exe msi msix msixbundle appx appxbundle msp msu apk dmg pkg deb rpm");
        Add(Code, "cs c cpp cc h hpp java js mjs ts tsx jsx py rb php go rs swift kt kts scala sh ps1 psm1 bat cmd html htm css scss less sass json xml yml yaml toml ini sql vb fs lua pl r m dart vue svelte csproj sln xaml gradle map lock pyc class o obj lib dll pdb");
        return m;
    }

    // Packs up to eight lower-cased ASCII characters into the key - a longer extension answers zero, which nothing keys the catalogue by.
    private static ulong Key(ReadOnlySpan<char> ext)
    {
        // An empty or over-long extension gives zero; an eight-character key fills all 64 bits, so
        // a ninth would push out the first.
        if (ext.Length > 8 || ext.Length == 0) return 0;
        ulong k = 0;
        foreach (var c in ext)
        {
            char d = c is >= 'A' and <= 'Z' ? (char)(c + 32) : c;
            // A non-ASCII character gives zero, since it would not fit in one byte of the key.
            if (d > 127) return 0;
            // Each character takes one byte, so "mp4" packs as 0x6D7034.
            k = (k << 8) | d;
        }
        return k;
    }

    public static byte Of(ReadOnlySpan<char> name)
    {
        int dot = name.LastIndexOf('.');
        // A name with no dot, or ending in a dot, has no extension and counts as Other.
        if (dot < 0 || dot == name.Length - 1) return Other;
        return Map.TryGetValue(Key(name[(dot + 1)..]), out var c) ? c : (byte)Other;
    }
}

// One file kept by name - names, sizes and times only.
public sealed class FileEntry
{
    public string Name = "";
    public long Size, Alloc, Modified;
    public long Id;
    public byte Cat;
    public bool Link;
}

// One folder.
public sealed class DirNode
{
    // Files of at least this size or allocation are kept by name; smaller ones only add to the sums.
    public const long BigFile = 256 * 1024;

    // Offsets into Small: allocation per category, then counts, then allocation older than each of the three cut-offs.
    private const int AllocAt = 0, CountAt = 7, OldAt = 14, SmallLength = 17;

    public string Name = "";
    public DirNode? Parent;
    public List<DirNode>? Dirs;
    public List<FileEntry>? Files; // the files of at least BigFile
    public long[]? Small;          // the rest, in seventeen sums
    public long SmallSize;         // their size
    public long OwnTime;
    public long NewestFile;
    public int Links;
    public byte TopCat = Cat.Other;

    public NodeFlags Flags;
    public long Size, Alloc;
    public long Modified;
    public int FileCount, DirCount, DeniedCount;

    public bool Denied => (Flags & NodeFlags.Denied) != 0;
    public bool Reparse => (Flags & NodeFlags.Reparse) != 0;
    public bool Pseudo => (Flags & NodeFlags.Pseudo) != 0;

    public void AddFile(string name, long size, long alloc, long modified, long id, byte cat, ScanResult scan)
    {
        if (modified > NewestFile) NewestFile = modified;
        // Either size or allocation reaching the limit keeps the file by name, so a small file
        // with large allocation is still listed.
        if (size >= BigFile || alloc >= BigFile)
            (Files ??= new()).Add(new FileEntry { Name = name, Size = size, Alloc = alloc, Modified = modified, Id = id, Cat = cat });
        else
        {
            Small ??= new long[SmallLength];
            // The kind is used as an index into the first seven sums, so it must be below
            // Cat.Count.
            Small[cat] += alloc;
            Small[CountAt + cat]++;
            SmallSize += size;
            for (int k = 0; k < 3; k++)
                if (modified < scan.Cut[k]) Small[OldAt + k] += alloc;
        }
    }

    // Takes a file back out of this folder as a link copy - a large file's row is marked, a small one's sums are taken off and the link count goes up.
    public void Disown(long id, long size, long alloc, long modified, byte cat, ScanResult scan)
    {
        // The same size test as AddFile decides where to look, so a file must be taken back with
        // the values it was added with.
        if (size >= BigFile || alloc >= BigFile)
        {
            // Only a row not yet marked is taken, so disowning the same id twice marks two rows.
            var file = Files?.Find(f => f.Id == id && !f.Link);
            if (file != null) file.Link = true;
            return;
        }
        if (Small == null) return;
        // Small sums are reduced without checks, so disowning a file that was never added drives
        // them below zero.
        Small[cat] -= alloc;
        Small[CountAt + cat]--;
        SmallSize -= size;
        for (int k = 0; k < 3; k++)
            if (modified < scan.Cut[k]) Small[OldAt + k] -= alloc;
        Links++;
    }

    public long SmallAlloc(int cat) => Small?[cat] ?? 0;

    public long SmallCount(int cat) => Small?[CountAt + cat] ?? 0;

    public long SmallOld(int k) => Small?[OldAt + k] ?? 0;
}

// The outcome of one scan.
public sealed class ScanResult
{
    public DirNode Root = new();
    public string RootPath = "";
    public bool WholeDrive;
    public string Method = "walk"; // "mft" or "walk"
    public double Seconds;
    public long When = Fmt.Now;

    public string DriveRoot = "";
    public long VolTotal, VolFree;
    public long Overhead; // space the file system keeps for itself
    public string Volume = "", FileSystem = "";
    public string Label = "";
    public long ClusterSize = 4096; // volume allocation unit
    public long[] Cut = new long[3];

    public List<DirNode> Extras = new();
    public long LinkCount;
    public long Recycled;  // the Recycle Bin's files, where it is on this drive

    public long[] TypeAlloc = new long[Cat.Count];
    public long[] TypeCount = new long[Cat.Count];
    public long[] Old = new long[3];

    public long VolUsed => VolTotal - VolFree;

    // Space in use on the drive that nothing in this inventory accounts for, after
    // file-system overhead and the Recycle Bin.
    public long Unexplained =>
        WholeDrive ? VolUsed - Root.Alloc - Overhead - Recycled : 0;

    public ScanResult()
    {
        var now = DateTime.UtcNow;
        // The three cut-offs are one, two and five years before the result was created, as file
        // times in UTC.
        Cut[0] = now.AddYears(-1).ToFileTimeUtc();
        Cut[1] = now.AddYears(-2).ToFileTimeUtc();
        Cut[2] = now.AddYears(-5).ToFileTimeUtc();
    }
}
