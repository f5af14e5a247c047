using System.Windows;
using System.Windows.Media;

namespace Atlas.Ui;

/// <summary>A thin bar filled to a percentage.</summary>
public sealed class Meter : FrameworkElement
{
    private readonly double _thickness;
    private double _percent;
    private Brush? _brush;

    public Meter(double thickness)
    {
        _thickness = thickness;
        Height = thickness;
    }

    /// <summary>Fills the bar to percent (0 to 100) in brush, or in the accent colour when brush is null.</summary>
    public void Set(double percent, Brush? brush)
    {
        _percent = Math.Clamp(percent, 0, 100);
        _brush = brush;
        InvalidateVisual();
    }

    protected override void OnRender(DrawingContext dc)
    {
        double r = _thickness / 2, w = ActualWidth;
        dc.DrawRoundedRectangle(Kit.Panel2, null, new Rect(0, 0, w, _thickness), r, r);
        if (_percent > 0)
            dc.DrawRoundedRectangle(_brush ?? Kit.Accent, null, new Rect(0, 0, Math.Max(_thickness, w * _percent / 100), _thickness), r, r);
    }
}
