using System.Threading;

namespace Atlas.Core;

/// <summary>The one live scan and its progress. The page reads this; it never owns it.</summary>
/// <remarks>
///  A scan can finish while the user is on another page; the subscribers to the events
///  decide what to refresh.
/// </remarks>
public static class Session
{
    /// <summary>The database, installed at start-up. While it is null, saving a scan fails and is reported.</summary>
    public static Db? Data { get; set; } = null;

    /// <summary>Whether a fresh scan may start. By default everything is allowed.</summary>
    public static Func<bool> Allowed { get; set; } = () => true;

    public static ScanResult? Scan { get; private set; }
    public static long ScanId { get; private set; }
    public static ScanProgress? Progress { get; private set; }
    public static bool Scanning => Progress != null;

    /// <summary>The last notice for the user (on the Scan page). Empty when there is none.</summary>
    public static string Message { get; private set; } = "";
    public static bool MessageIsProblem { get; private set; }

    /// <summary>The data changed beyond the page's own content: a scan finished, or NotifyChanged was called.</summary>
    public static event Action? Changed;

    /// <summary>The scan or the message changed: refresh the Scan page, and the other pages where they mention the scan.</summary>
    public static event Action? StateChanged;

    public static void Say(string message, bool problem = false)
    {
        (Message, MessageIsProblem) = (message, problem);
        StateChanged?.Invoke();
    }

    public static void Cancel() => _cancel?.Cancel();

    public static void NotifyChanged() => Changed?.Invoke();

    /// <summary>Start a scan. Ignored while one is running; refused with a message once the trial has ended. The outcome changes the session's fields, which is why this is here and not on the page.</summary>
    public static async Task Start(string path, bool fast)
    {
        // Scanning is set just below, before the first await, so a second call on the same thread
        // is ignored.
        if (Scanning) return;
        if (!Allowed())
        {
            Say("The free trial has ended. Enter a licence key on the Licence page to scan again.", problem: true);
            return;
        }
        var progress = new ScanProgress();
        var cancel = new CancellationTokenSource();
        Progress = progress; _cancel = cancel;
        Message = "";
        StateChanged?.Invoke();

        try
        {
            var note = "";
            var result = await Task.Run(() =>
            {
                if (fast)
                {
                    try { return MftScanner.Run(path, progress, cancel.Token); }
                    catch (Exception e) when (e is NotSupportedException or System.ComponentModel.Win32Exception)
                    {
                        Log.Write($"Fast scan: {e.Message}");
                        note = $"{e.Message} The ordinary scan was used instead.";
                        // Setting the fraction to -1 returns the bar to indeterminate, because the
                        // fallback scan cannot tell how far it has got.
                        progress.Fraction = -1;           // the bar reverts to its indeterminate travel
                    }
                }
                return Scanner.Run(path, progress, cancel.Token);
            });
            Scan = result;
            // ScanId stays 0 when saving fails, so a scan that was never stored is not given an
            // id.
            ScanId = 0;
            try
            {
                // When Data is null this throws, and the catch below turns that into the saving
                // message instead of failing the scan.
                ScanId = Data!.SaveScan(result);
                if (result.WholeDrive) { var info = VolumeInfo.Read(result.DriveRoot); if (info != null) Data.LogUsage(info, true); }
                var settings = Data.LoadSettings();
                settings.LastLocation = result.RootPath;          // reopen exactly where they were
                Data.SaveSettings(settings);
            }
            catch (Exception e) { Log.Write($"Saving the scan: {e.Message}"); note = $"The scan could not be saved to the history: {e.Message}"; }
            Log.Write($"Scan of {result.RootPath} ({result.Method}): {result.Root!.FileCount:N0} files, {Fmt.Size(result.Root.Alloc)} on disk, {result.Root.DeniedCount} folders not read, {result.Seconds:0.0} s.");
            Progress = null;
            Message = note;
            MessageIsProblem = note != "";
            // Changed is raised only for a completed scan. Cancelling or failing leaves the
            // previous scan in place.
            Changed?.Invoke();
        }
        catch (OperationCanceledException)
        {
            Progress = null;
            Message = "Scan cancelled. The map still shows the previous scan.";
            MessageIsProblem = false;
        }
        catch (Exception e)
        {
            Log.Write($"Scan: {e}");
            Progress = null;
            Message = $"The scan failed: {e.Message}";
            MessageIsProblem = true;
        }
        finally
        {
            // The source is cleared before it is disposed, so Cancel cannot reach a disposed
            // source.
            _cancel = null;
            cancel.Dispose();
            // StateChanged fires on every outcome, which lets the page drop its progress display.
            StateChanged?.Invoke();
        }
    }

    private static CancellationTokenSource? _cancel;
}
