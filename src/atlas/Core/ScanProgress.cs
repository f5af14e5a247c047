using System.Diagnostics;

namespace Atlas.Core;

/// <summary>
/// What a running scan has reached. The scanner's threads add to the counters with Interlocked; the
/// page reads them on a timer and never touches the scan itself.
/// </summary>
public sealed class ScanProgress
{
    public long Files, Dirs, Bytes, Denied;

    /// <summary>The folder being listed, or what the fast scan is doing.</summary>
    public volatile string Current = "";

    /// <summary>How far the scan has got, 0 to 1, where that is known; -1 when it is not, and the bar travels.</summary>
    public double Fraction = -1;

    /// <summary>Started with the scan, so the finished scan's Seconds is read from it.</summary>
    public readonly Stopwatch Clock = Stopwatch.StartNew();
}
