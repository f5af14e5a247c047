namespace Atlas.Core;

public static class Log
{
    private static readonly object Gate = new();

    public static void Write(string message)
    {
        try
        {
            lock (Gate)
            {
                Paths.EnsureDataDir();
                var f = new FileInfo(Paths.LogFile);
                // Past about 2 MB the log starts over from empty.
                if (f.Exists && f.Length > 2_000_000) f.Delete();      // one bounded rollover, no archive
                File.AppendAllText(Paths.LogFile,
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}{Environment.NewLine}");
            }
        }
        catch { /* A log that cannot be written must never take the program with it. */ }
    }
}
