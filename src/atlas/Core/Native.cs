using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Atlas.Core;

/// <summary>
/// The Windows calls the scanners, the volume figures and the space hogs make. Declared for any
/// platform; they only fail when called somewhere other than Windows.
/// </summary>
public static unsafe class Native
{
    /// <summary>The \\?\ form of a path, so folders deeper than MAX_PATH can still be opened.</summary>
    public static string Long(string path) =>
        path.StartsWith(@"\\?\") ? path
        : path.StartsWith(@"\\") ? @"\\?\UNC\" + path[2..]
        : @"\\?\" + path;

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern SafeFileHandle CreateFileW(string name, uint access, uint share, IntPtr security,
        uint creation, uint flags, IntPtr template);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool GetFileInformationByHandleEx(SafeFileHandle file, int infoClass, byte* buffer, int size);

    /// <summary>WIN32_FIND_DATAW. The file times are packed on four bytes, as Windows lays them out.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct FindData
    {
        public uint Attributes;
        public long CreationTime, LastAccessTime, LastWriteTime;
        public uint SizeHigh, SizeLow;
        public uint Reserved0, Reserved1;   // Reserved0 holds the reparse tag of a reparse point
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)] public string AlternateName;
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern IntPtr FindFirstFileExW(string name, int infoLevel, out FindData data, int searchOp,
        IntPtr filter, int flags);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool FindNextFileW(IntPtr find, out FindData data);

    [DllImport("kernel32.dll")]
    public static extern bool FindClose(IntPtr find);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    static extern uint GetCompressedFileSizeW(string name, out uint high);

    /// <summary>What a compressed, sparse or offline file really takes on disk; its size where Windows does not say.</summary>
    public static long CompressedSize(string path, long size)
    {
        uint low = GetCompressedFileSizeW(path, out uint high);
        if (low == uint.MaxValue && Marshal.GetLastWin32Error() != 0) return size;
        return (long)high << 32 | low;
    }

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool DeviceIoControl(SafeFileHandle device, uint code, void* input, uint inputSize,
        void* output, uint outputSize, out uint returned, IntPtr overlapped);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool SetFilePointerEx(SafeFileHandle file, long distance, out long position, uint method);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool ReadFile(SafeFileHandle file, byte* buffer, uint bytes, out uint read, IntPtr overlapped);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool GetDiskFreeSpaceExW(string root, out ulong freeToCaller, out ulong total, out ulong free);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool GetDiskFreeSpaceW(string root, out uint sectorsPerCluster, out uint bytesPerSector,
        out uint freeClusters, out uint clusters);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool GetVolumeInformationW(string root, char* label, int labelSize, out uint serial,
        out uint maxComponent, out uint flags, char* fileSystem, int fileSystemSize);

    /// <summary>SHQUERYRBINFO: Size must be set to the structure's size before the call.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RecycleBinInfo
    {
        public uint Size;
        public long Bytes;
        public long Items;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    public static extern int SHQueryRecycleBinW(string root, ref RecycleBinInfo info);
}
