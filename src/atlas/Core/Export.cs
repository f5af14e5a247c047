using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Atlas.Core;

/// <summary>
/// Puts everything behind the trees into a spreadsheet: one line for every folder, every file
/// and its size, with the folder it sits in spelled out in full rather than left inside a tree.
/// RFC 4180 CSV with a byte order mark, so Excel opens it with the right characters.
/// </summary>
public static class Export
{
    /// <summary>
    /// The second argument false overwrites any existing file, and the encoding writes a UTF-8 byte
    /// order mark first so Excel reads names with non-Latin characters correctly.
    /// </summary>
    static StreamWriter Open(string file) =>
        new StreamWriter(file, false, new UTF8Encoding(encoderShouldEmitUTF8Identifier: true));

    /// <summary>CSV field escaping. Only quote when needed; double any inner quotes.</summary>
    private static string Q(string s)
    {
        // A field needs quotes only when it holds a comma, a quote or a line break. Otherwise a
        // folder name with a comma would split into two columns.
        if (s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0)
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        return s;
    }

    /// <summary>Last-modified as a local 'yyyy-MM-dd HH:mm:ss', or blank when unset/unknown.</summary>
    private static string Time(long fileTime)
    {
        // Zero or a negative value means no time was recorded, and the cell is left blank.
        if (fileTime <= 0) return "";
        try
        {
            // FromFileTime throws for values outside the range DateTime can hold. Such a time
            // turns into a blank cell rather than ending the export.
            var dt = DateTime.FromFileTime(fileTime);
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
        catch
        {
            return "";
        }
    }

    /// <summary>Every folder under <paramref name="from"/>, with its size on disk, its size, its
    /// share of the parent, its file and folder counts and its last change. The note says when the
    /// folder could not be read, is a link that was not followed, or holds folders that could not
    /// be read. Returns the folder count.</summary>
    public static int Folders(DirNode from, string file)
    {
        using var w = Open(file);
        // Every record ends in CRLF, as RFC 4180 asks.
        w.Write("Folder,Size on disk (bytes),Size (bytes),% of parent,Files,Folders,Last modified,Note\r\n");
        int n = 0;
        var stack = new Stack<DirNode>();
        stack.Push(from);
        while (stack.Count > 0)
        {
            var d = stack.Pop();
            // The root has no parent, and a parent with zero bytes allocated would divide by zero,
            // so both show as 100.
            double pct = d.Parent is { Alloc: > 0 } p ? d.Alloc * 100.0 / p.Alloc : 100;
            string note = d.Denied ? "access denied"
                        : d.Reparse ? "link, not followed"
                        : d.DeniedCount > 0 ? $"{d.DeniedCount} folders inside could not be read"
                        : "";
            // The percentage is formatted with the invariant culture. A decimal comma would
            // otherwise add a column.
            w.Write(string.Join(",",
                Q(Tree.PathOf(d)), d.Alloc, d.Size,
                pct.ToString("0.0", CultureInfo.InvariantCulture),
                d.FileCount, d.DirCount, Time(d.Modified), Q(note)) + "\r\n");
            n++;
            // Children are pushed smallest first, so the largest comes off the stack next. The
            // file therefore lists folders depth first, the biggest branch first.
            if (d.Dirs != null)
                foreach (var c in d.Dirs.OrderBy(d => d.Alloc))
                    stack.Push(c);
        }
        return n;
    }

    /// <summary>Every file the scan found with its size, on disk and real. The folder comes first
    /// because it is usually what the reader wants to sort by once the list is in a spreadsheet.
    /// Returns the file count.</summary>
    public static int Files(IReadOnlyList<(DirNode Dir, FileEntry File)> files, string file)
    {
        using var w = Open(file);
        w.Write("File,Folder,Size on disk (bytes),Size (bytes),Type,Last modified\r\n");
        foreach (var (d, f) in files)
            w.Write(string.Join(",",
                Q(f.Name), Q(Tree.PathOf(d)), f.Alloc, f.Size,
                Cat.Names[(int)f.Cat], Time(f.Modified)) + "\r\n");
        return files.Count;
    }
}
