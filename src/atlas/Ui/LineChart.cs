using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Atlas.Core;

namespace Atlas.Ui;

/// <summary>
/// A line chart over time: readings at Unix times, one line per series, the value axis from zero to
/// YMax (or the highest value), the time axis labelled at both ends.
/// </summary>
public sealed class LineChart : FrameworkElement
{
    private const double Left = 70, Bottom = 22, Top = 8, Right = 10;
    private static readonly Typeface Face = new("Segoe UI");

    public bool Markers;                                   // a dot at each reading
    public double GapSec = double.MaxValue;                // a longer pause between readings breaks the line
    public Func<double, string> Format = v => v.ToString("N0");
    public double? YMax;                                   // the top of the value axis; null scales to the data

    private long[] _times = [];
    private long _from, _to;
    private IReadOnlyList<ChartSeries> _series = [];

    /// <summary>The readings' times and the series; from and to bound the time axis, 0 taking the first and last reading.</summary>
    public void Set(long[] times, long from, long to, IReadOnlyList<ChartSeries> series)
    {
        _times = times;
        _from = from;
        _to = to;
        _series = series;
        InvalidateVisual();
    }

    private FormattedText Text(string s) => new(s, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, Face, 11,
        Kit.Faint, VisualTreeHelper.GetDpi(this).PixelsPerDip);

    protected override void OnRender(DrawingContext dc)
    {
        double w = ActualWidth, h = ActualHeight;
        dc.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, w, h));
        double plotW = w - Left - Right, plotH = h - Top - Bottom;
        if (plotW < 20 || plotH < 20) return;

        double top = YMax ?? 0;
        foreach (var s in _series) foreach (var v in s.Values) top = Math.Max(top, v);
        if (top <= 0) top = 1;
        long from = _from > 0 ? _from : _times.Length > 0 ? _times[0] : 0;
        long to = _to > 0 ? _to : _times.Length > 0 ? _times[^1] : 0;

        // Four lines across, with their values on the left.
        var grid = new Pen(Kit.Line, 1);
        for (int i = 0; i <= 4; i++)
        {
            double y = Top + plotH * (1 - i / 4.0);
            dc.DrawLine(grid, new Point(Left, y), new Point(w - Right, y));
            var label = Text(Format(top * i / 4));
            dc.DrawText(label, new Point(Left - 8 - label.Width, y - label.Height / 2));
        }
        if (_times.Length == 0) return;

        // One reading sits in the middle; otherwise the first at the left edge and the last at the right.
        double X(long t) => to > from ? Left + plotW * (t - from) / (to - from) : Left + plotW / 2;
        double Y(double v) => Top + plotH * (1 - Math.Min(v, top) / top);

        var first = Text(Fmt.Local(from).ToString("d MMM yyyy"));
        dc.DrawText(first, new Point(Left, h - Bottom + 5));
        if (to > from)
        {
            var last = Text(Fmt.Local(to).ToString("d MMM yyyy"));
            dc.DrawText(last, new Point(w - Right - last.Width, h - Bottom + 5));
        }

        foreach (var s in _series)
        {
            int n = Math.Min(s.Values.Length, _times.Length);
            var pen = new Pen(s.Stroke, 2) { LineJoin = PenLineJoin.Round };
            var shade = s.Stroke.Clone();
            shade.Opacity = 0.15;
            // A run of readings with no pause longer than GapSec is one stretch of line.
            for (int start = 0; start < n;)
            {
                int end = start + 1;
                while (end < n && _times[end] - _times[end - 1] <= GapSec) end++;
                if (end - start > 1)
                {
                    var line = new StreamGeometry();
                    using (var g = line.Open())
                    {
                        g.BeginFigure(new Point(X(_times[start]), Y(s.Values[start])), false, false);
                        for (int i = start + 1; i < end; i++) g.LineTo(new Point(X(_times[i]), Y(s.Values[i])), true, true);
                    }
                    if (s.Fill)
                    {
                        var area = new StreamGeometry();
                        using (var g = area.Open())
                        {
                            g.BeginFigure(new Point(X(_times[start]), Y(0)), true, true);
                            for (int i = start; i < end; i++) g.LineTo(new Point(X(_times[i]), Y(s.Values[i])), true, false);
                            g.LineTo(new Point(X(_times[end - 1]), Y(0)), true, false);
                        }
                        dc.DrawGeometry(shade, null, area);
                    }
                    dc.DrawGeometry(null, pen, line);
                }
                start = end;
            }
            // A lone reading has no line to show it, so it always gets its dot.
            for (int i = 0; i < n; i++)
                if (Markers || n == 1) dc.DrawEllipse(s.Stroke, null, new Point(X(_times[i]), Y(s.Values[i])), 3, 3);
        }
    }
}
