using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Atlas.Core;

namespace Atlas.Ui;

/// <summary>
/// Atlas's start: the data folder, the database, the theme, a reading of how full each drive is,
/// and the main window. "--data DIR" keeps the data elsewhere (the portable version); "--fast PATH"
/// starts a fast scan of PATH at once, which is how the relaunch as administrator carries on.
/// </summary>
public sealed class App : Application
{
    /// <summary>Windows' high-contrast mode sets the colours; the theme chosen in Atlas waits until it is off.</summary>
    public static bool ThemeForced => SystemParameters.HighContrast;

    [STAThread]
    public static void Main(string[] args)
    {
        Paths.Init(args);
        try
        {
            Paths.EnsureDataDir();
            Session.Data = new Db(Paths.DbFile);
        }
        catch (Exception e) { Log.Write($"Opening {Paths.DbFile}: {e.Message}"); }

        var app = new App();
        app.Resources = Kit.Styles();
        app.DispatcherUnhandledException += (_, e) =>
        {
            Log.Write($"Unhandled: {e.Exception}");
            MessageBox.Show(e.Exception.Message, "Atlas", MessageBoxButton.OK, MessageBoxImage.Error);
            e.Handled = true;
        };
        Kit.ApplyTheme(ThemeForced ? "contrast" : Session.Data?.LoadSettings().Theme ?? "system");

        // A reading of each drive at every start, so the usage chart grows with use.
        try { foreach (var v in VolumeInfo.Fixed()) Session.Data?.LogUsage(v, false); }
        catch (Exception e) { Log.Write($"Drive usage: {e.Message}"); }

        var window = new MainWindow();
        int fast = Array.IndexOf(args, "--fast");
        if (fast >= 0 && fast + 1 < args.Length)
            window.Loaded += (_, _) => _ = Session.Start(args[fast + 1], true);
        app.Run(window);
        Session.Data?.Dispose();
    }

    /// <summary>
    /// Starts Atlas again as administrator, asked by Windows, to fast-scan a drive, and closes this
    /// copy. When permission is refused, this copy stays and says so.
    /// </summary>
    public static void RelaunchForFastScan(string location)
    {
        // A trailing backslash would escape the closing quote, so it is doubled.
        static string Quote(string s) => "\"" + (s.EndsWith('\\') ? s + "\\" : s) + "\"";
        try
        {
            Process.Start(new ProcessStartInfo(Environment.ProcessPath!)
            {
                UseShellExecute = true,
                Verb = "runas",
                Arguments = $"--fast {Quote(location)} --data {Quote(Paths.DataDir)}",
            });
            Current.Shutdown();
        }
        catch (Win32Exception e)
        {
            Log.Write($"Relaunch as administrator: {e.Message}");
            Session.Say("Windows did not give administrator permission, so the fast scan did not start. The ordinary scan needs none.", true);
        }
    }
}
