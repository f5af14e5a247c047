namespace Atlas.Core;

/// <summary>
/// Where Atlas keeps its data. One place, so the portable version and the installed version differ
/// only in whether a --data flag was passed.
/// </summary>
public static class Paths
{
    private static string? _override;

    /// <summary>Atlas's data folder. %LOCALAPPDATA%\Atlas unless --data or ATLAS_DATA_DIR redirects it.</summary>
    public static string DataDir => _override
        ?? (Environment.GetEnvironmentVariable("ATLAS_DATA_DIR") is string e && e.Length > 0
            ? e
            : Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Atlas"));

    /// <summary>
    /// --data with no value or an empty one is ignored. It must run before anything reads DataDir,
    /// since Protect captures DataDir once.
    /// </summary>
    public static void Init(string[] args)
    {
        int i = Array.IndexOf(args, "--data");
        if (i >= 0 && i + 1 < args.Length && args[i + 1].Length > 0)
            _override = args[i + 1];
    }

    public static string DbFile      => Path.Combine(DataDir, "atlas.db");
    public static string LogFile     => Path.Combine(DataDir, "atlas.log");
    public static string LicenceDir  => Path.Combine(DataDir, "Licence");

    public static void EnsureDataDir() => Directory.CreateDirectory(DataDir);
}
