namespace Atlas.Desktop;

/// <summary>The app's log: one timestamped line per call in %LOCALAPPDATA%\Atlas\atlas.log, beside preferences.json.</summary>
public static class Log
{
    private static readonly object Gate = new();
    private static readonly string File = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Atlas", "atlas.log");

    public static void Write(string line)
    {
        System.Diagnostics.Debug.WriteLine(line);
        try
        {
            lock (Gate)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(File)!);
                System.IO.File.AppendAllText(File, $"{DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss.fff} {line}{Environment.NewLine}");
            }
        }
        catch (IOException) { }
    }
}
