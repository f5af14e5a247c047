namespace Atlas.Core;

// Reading one file record of the NTFS file table into the table Build works from.
public static partial class MftScanner
{
    // Attribute types in a file record.
    private const uint StandardInformation = 0x10, FileName = 0x30, Data = 0x80, ReparsePoint = 0xC0, EndMarker = 0xFFFFFFFF;
    private const uint NameSurrogate = 0x20000000;
    // Records below 16 are NTFS's own files ($MFT, $LogFile, $Bitmap, $Extend...); only record 5, the root, is a folder of the user's.
    private const long FirstUserRecord = 16;
    // A file kept inside one of NTFS's own folders, such as $Extend: its space is the file system's, not the user's.
    private const byte Metadata = 8;

    // Takes one record: whether it is in use and a folder, its names and parent folders, its last
    // change, its size and its allocation. An extension record adds its attributes to its base record.
    private static unsafe void Parse(Table t, long record, byte* p, int recordSize, long count, bool fetched)
    {
        if (*(uint*)p != FileSignature) return;
        // A record read straight from the drive still carries its sector stamps; one handed over by
        // the file system has them restored already.
        if (!fetched && !Fixup(p, recordSize)) return;
        ushort flags = *(ushort*)(p + 22);
        if ((flags & 1) == 0) return;                                   // a free record
        long baseRecord = *(long*)(p + 32) & 0xFFFFFFFFFFFFL;
        long owner = baseRecord != 0 ? baseRecord : record;
        if (owner >= count) return;
        if (baseRecord == 0) t.Flags[owner] |= (byte)(InUse | ((flags & 2) != 0 ? IsDir : 0));
        bool system = owner < FirstUserRecord && owner != RootRecord;

        for (int a = *(ushort*)(p + 20); a + 16 <= recordSize;)
        {
            byte* at = p + a;
            uint type = *(uint*)at, length = *(uint*)(at + 4);
            if (type == EndMarker || length < 16 || a + length > recordSize) break;
            bool resident = at[8] == 0, named = at[9] != 0;
            byte* content = at + *(ushort*)(at + 20);
            // Only the first piece of a non-resident attribute (starting at cluster 0 of it) carries its sizes.
            bool first = !resident && length >= 64 && *(long*)(at + 16) == 0;
            // Compressed or sparse: the header is longer and gives what the stream really takes.
            long alloc = !first ? 0
                : (*(ushort*)(at + 12) & 0x8001) != 0 && length >= 72 ? *(long*)(at + 64) : *(long*)(at + 40);

            if (type == StandardInformation && resident)
                t.Modified[owner] = *(long*)(content + 8);
            else if (type == FileName && resident)
                AddName(t, owner, content, system);
            else if (type == Data && !named)
            {
                if (resident) t.Size[owner] = *(uint*)(at + 16);        // kept inside the record: no clusters
                else if (first)
                {
                    t.Size[owner] = *(long*)(at + 48);
                    if (system || (t.Flags[owner] & Metadata) != 0) t.Overhead += alloc;
                    else t.Alloc[owner] = alloc;
                }
            }
            else if (type == ReparsePoint && resident && (*(uint*)content & NameSurrogate) != 0)
                t.Flags[owner] |= Surrogate;
            // Everything else on disk - folder indexes, alternate data streams, bitmaps - is space
            // NTFS keeps for itself.
            if (first && !(type == Data && !named)) t.Overhead += alloc;
            a += (int)length;
        }
    }

    // A $FILE_NAME: the first long name is the record's own, each further one a hard link.
    private static unsafe void AddName(Table t, long owner, byte* name, bool system)
    {
        if (name[65] == 2) return;                                      // the short DOS alias of a name already there
        long parent = *(long*)name & 0xFFFFFFFFFFFFL;
        if (system || (parent < FirstUserRecord && parent != RootRecord)) { t.Flags[owner] |= Metadata; return; }
        var text = new string((char*)(name + 66), 0, name[64]);
        if (t.Name[owner] == null) { t.Name[owner] = text; t.Parent[owner] = (uint)parent; }
        else if (t.Parent[owner] != parent || t.Name[owner] != text) t.Links.Add(((uint)owner, (uint)parent, text));
    }
}
