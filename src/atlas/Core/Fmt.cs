namespace Atlas.Core;

/// <summary>
/// Every figure the UI shows goes through here, so a size is never subtly differently formatted on
/// two screens.
/// </summary>
public static class Fmt
{
    private static readonly string[] Units = ["B", "KB", "MB", "GB", "TB"];

    /// <summary>
    /// Three significant figures, so 11.3 GB and 720 B are equally readable and a narrow column
    /// never truncates the number that matters.
    /// </summary>
    public static string Size(double bytes)
    {
        if (double.IsNaN(bytes)) return "–";
        string sign = bytes < 0 ? "−" : "";
        bytes = Math.Abs(bytes);
        int unit = 0;
        // Stops at TB, so larger values read as thousands of TB.
        while (bytes >= 1024 && unit < Units.Length - 1) { bytes /= 1024; unit++; }

        // Bytes never get decimals. Otherwise precision shrinks as digits grow, e.g. 11.34 GB
        // gives "11.3 GB" and 1.234 KB gives "1.23 KB".
        string num = unit == 0 || bytes >= 100 ? bytes.ToString("0")
                   : bytes >= 10               ? bytes.ToString("0.0")
                                               : bytes.ToString("0.00");
        return sign + num + " " + Units[unit];
    }

    public static string Delta(double bytes)
        => (bytes > 0 ? "+" : "") + Size(bytes);

    public static string Pct(double share)
    {
        if (double.IsNaN(share)) return "–";
        double p = share * 100;
        // Shares under 10% keep one decimal, e.g. 0.034 gives "3.4%".
        return p.ToString(share > 0 && share < 0.1 ? "0.0" : "0") + "%";
    }

    public static string Span(double seconds)
    {
        if (seconds < 60) return (seconds < 10 ? seconds.ToString("0.0") : seconds.ToString("0")) + " s";
        var t = TimeSpan.FromSeconds(seconds);
        // Past an hour seconds are dropped, e.g. 3725 s gives "1h 2m".
        return t.TotalHours >= 1 ? $"{(int)t.TotalHours}h {t.Minutes}m" : $"{t.Minutes}m {t.Seconds}s";
    }

    public static string Date(long fileTime)
    {
        if (fileTime <= 0) return "";
        // Out-of-range file times throw; they show as blank.
        try { return DateTime.FromFileTime(fileTime).ToString("d MMM yyyy"); }
        catch { return ""; }
    }

    public static DateTime Local(long unix) => DateTimeOffset.FromUnixTimeSeconds(unix).LocalDateTime;

    public static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
}
