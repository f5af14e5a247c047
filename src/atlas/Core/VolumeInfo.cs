/*
 * Reads a volume's size, free space, cluster size, label, file system and serial through Win32,
 * and lists the ready fixed drives.
 */
using System.Runtime.InteropServices;

namespace Atlas.Core;

public sealed class VolumeInfo
{
    public string Root        = "";
    public string Label       = "";
    public string FileSystem  = "";
    public string Serial      = "";
    public long   ClusterSize = 4096;
    public long   Total;
    public long   Free;
    public long   Used => Total - Free;
    public bool   Ntfs => FileSystem.Equals("NTFS", StringComparison.OrdinalIgnoreCase);

    public static unsafe VolumeInfo? Read(string root)
    {
        // The Win32 volume calls expect a root with a trailing backslash.
        if (!root.EndsWith('\\')) root += '\\';
        if (!Native.GetDiskFreeSpaceExW(root, out _, out ulong total, out ulong free)) return null;
        var v = new VolumeInfo { Root = root, Total = (long)total, Free = (long)free };
        // Cluster size is sectors per cluster times bytes per sector, e.g. 8 × 512 = 4096. It
        // keeps the 4096 default when the call fails or the product is zero.
        if (Native.GetDiskFreeSpaceW(root, out uint spc, out uint bps, out _, out _) && spc * bps > 0)
            v.ClusterSize = spc * bps;

        char* label = stackalloc char[261], fsName = stackalloc char[261];
        // If this call fails, Label and FileSystem stay empty and Ntfs reports false.
        if (Native.GetVolumeInformationW(root, label, 261, out uint serial, out _, out _, fsName, 261))
        {
            v.Label      = new string(label);
            v.FileSystem = new string(fsName);
            v.Serial     = serial.ToString("X8");
        }
        return v;
    }

    public static List<VolumeInfo> Fixed()
    {
        var list = new List<VolumeInfo>();
        foreach (var d in DriveInfo.GetDrives())
        {
            try
            {
                // The catch below skips a drive that throws, so one bad drive never empties the
                // whole list.
                if (d.DriveType != DriveType.Fixed || !d.IsReady) continue;
                var v = Read(d.Name);
                if (v != null) list.Add(v);
            }
            catch { }
        }
        return list;
    }
}
