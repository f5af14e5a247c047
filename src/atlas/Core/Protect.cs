/*
 * Refuses deletions by checking a path against three sets of normalized paths that the static
 * constructor fills. Trees (Windows, Program Files) protect everything inside them; Own protects
 * Atlas's install and data folders the same way; Exact protects only the folder itself, not its
 * contents. Reason runs its checks in a fixed order and returns the first refusal message, or null
 * when none applies. Own reads Paths.DataDir once, the first time this class is touched, so
 * Paths.Init must run before that or a --data folder goes unprotected.
 */
namespace Atlas.Core;

/// <summary>
/// The safety layer. Every deletion Atlas performs asks this class first, and it answers with a hard
/// <c>null</c> for anything it considers part of the system. There is no setting behind this, by
/// design: a single mis-click had better not be able to reach Windows.
/// </summary>
public static class Protect
{
    private static readonly List<string> Trees = [];     // folder and everything inside it
    private static readonly List<string> Own   = [];     // Atlas's own installation and data
    private static readonly HashSet<string> Exact = new(StringComparer.OrdinalIgnoreCase);

    static Protect()
    {
        // DoNotVerify returns the path even when the folder does not exist, so a missing folder is
        // still listed. A folder with no path comes back empty and is skipped by AddTree and
        // AddExact.
        static string Folder(Environment.SpecialFolder f) => Environment.GetFolderPath(f, Environment.SpecialFolderOption.DoNotVerify);

        AddTree(Folder(Environment.SpecialFolder.Windows));
        AddTree(Folder(Environment.SpecialFolder.ProgramFiles));
        AddTree(Folder(Environment.SpecialFolder.ProgramFilesX86));
        // ProgramW6432 names the 64-bit Program Files even in a 32-bit process. When the variable
        // is unset the null is ignored.
        AddTree(Environment.GetEnvironmentVariable("ProgramW6432"));

        Own.Add(Norm(AppContext.BaseDirectory));
        Own.Add(Norm(Paths.DataDir));

        AddExact(Folder(Environment.SpecialFolder.CommonApplicationData));
        var profile = Folder(Environment.SpecialFolder.UserProfile);
        AddExact(profile);
        // For a profile at C:\Users\x this adds C:\Users.
        AddExact(Path.GetDirectoryName(profile));                  // the folder holding every profile
        AddExact(Environment.GetEnvironmentVariable("PUBLIC"));
        AddExact(Path.Combine(profile, "AppData"));
        AddExact(Path.Combine(profile, "AppData", "LocalLow"));
        AddExact(Environment.GetEnvironmentVariable("OneDrive"));
        foreach (var f in new[] { Environment.SpecialFolder.LocalApplicationData,
            Environment.SpecialFolder.ApplicationData, Environment.SpecialFolder.DesktopDirectory,
            Environment.SpecialFolder.MyDocuments, Environment.SpecialFolder.MyPictures,
            Environment.SpecialFolder.MyMusic, Environment.SpecialFolder.MyVideos,
            Environment.SpecialFolder.StartMenu, Environment.SpecialFolder.Startup,
            Environment.SpecialFolder.Favorites })
            AddExact(Folder(f));
        AddExact(Hogs.DownloadsFolder());
    }

    /// <summary>
    /// What stops a deletion, or null if the path is safe to remove. The reason is shown to the user.
    /// </summary>
    public static string? Reason(string path)
    {
        if (string.IsNullOrWhiteSpace(path)) return "This is not a file or folder.";
        string full;
        try { full = Norm(path); } catch { return "This path is not valid."; }

        // For C:\ the root trims to "C:", and Norm has already trimmed full to "C:", so the drive
        // itself matches here.
        string root = (Path.GetPathRoot(full) ?? "").TrimEnd('\\');
        if (root.Length == 0 || full.Equals(root, StringComparison.OrdinalIgnoreCase))
            return "A whole drive cannot be deleted.";

        // Reached only after the drive check, so a bare UNC share root is refused as a drive
        // first.
        if (full.StartsWith("\\\\"))
            return "Network locations have no Recycle Bin, and Atlas never deletes permanently.";

        foreach (var tree in Trees)
        {
            if (Inside(full, tree))
                return $"{tree} is a system folder. Atlas does not delete anything in it.";
            // The reverse test refuses an ancestor, such as C:\ for C:\Windows, that would take a
            // system tree with it.
            if (Inside(tree, full))
                return $"This folder contains {tree}, which is a system folder.";
        }

        // Root-level system trees and files.
        string[] rootTrees = ["$Recycle.Bin", "System Volume Information", "Recovery", "Boot",
                              "EFI", "$WinREAgent", "$Extend", "Documents and Settings"];
        string[] rootFiles = ["pagefile.sys", "hiberfil.sys", "swapfile.sys", "bootmgr", "BOOTNXT",
                              "DumpStack.log.tmp"];
        foreach (var sub in rootTrees)
        {
            // Built from the path's own root, so these names are protected on every drive, not
            // only the system drive.
            string p = root + "\\" + sub;
            if (Inside(full, p)) return $"{p} belongs to Windows. Atlas does not delete anything in it.";
        }
        foreach (var f in rootFiles)
            if (full.Equals(root + "\\" + f, StringComparison.OrdinalIgnoreCase))
                return $"{f} is a Windows system file.";

        // An exact folder's contents stay deletable; only the folder itself is refused.
        if (Exact.Contains(full))
            return "Windows and your programs rely on this folder. Delete what is inside it instead.";

        foreach (var ex in Exact)
            if (Inside(ex, full))
                return $"This folder contains {ex}, which Windows and your programs rely on.";

        // The Users folder itself.
        var users = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
        // Refuses any direct child of the Users folder, including profiles of other users that are
        // not in Exact.
        if (users != null && Path.GetDirectoryName(full) is string parent
            && parent.Equals(Norm(users), StringComparison.OrdinalIgnoreCase))
            return "This is a user's profile folder.";

        foreach (var own in Own)
        {
            if (Inside(full, own)) return "This is part of Atlas itself. Uninstall Atlas from Windows Settings instead.";
            if (Inside(own, full)) return $"This folder contains Atlas itself ({own}).";
        }
        return null;
    }

    /// <summary>
    /// GetFullPath resolves relative paths and ".." segments. Trimming the trailing backslash makes
    /// "C:\Windows\" and "C:\Windows" compare equal. It throws on a malformed path, which Reason
    /// turns into a message.
    /// </summary>
    private static string Norm(string path) => Path.GetFullPath(path).TrimEnd('\\');

    /// <summary>
    /// The backslash boundary keeps C:\Windows2 from counting as inside C:\Windows.
    /// </summary>
    private static bool Inside(string path, string tree) =>
        path.Equals(tree, StringComparison.OrdinalIgnoreCase)
        || path.StartsWith(tree + "\\", StringComparison.OrdinalIgnoreCase);

    internal static void AddTree(string? path)
    {
        if (!string.IsNullOrWhiteSpace(path)) Trees.Add(Norm(path));
    }

    /// <summary>
    /// Exact is a case-insensitive set, so a folder added twice is stored once.
    /// </summary>
    internal static void AddExact(string? path)
    {
        if (!string.IsNullOrWhiteSpace(path)) Exact.Add(Norm(path));
    }
}
