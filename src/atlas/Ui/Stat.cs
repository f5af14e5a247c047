using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Atlas.Ui;

/// <summary>One figure of a summary: a label, the figure in large type, and a line saying what it is.</summary>
public sealed class Stat : StackPanel
{
    private readonly TextBlock _value, _detail;

    public Stat(string label, double size)
    {
        Margin = new Thickness(0, 0, 18, 0);
        Children.Add(Kit.T(label, 12, Kit.Dim));
        Children.Add(_value = Kit.T("–", size, bold: true));
        Children.Add(_detail = Kit.T("", 11.5, Kit.Faint, wrap: true));
        _value.Margin = new Thickness(0, 3, 0, 2);
    }

    /// <summary>The figure, what it covers, and its colour when it needs attention.</summary>
    public void Set(string value, string detail, Brush? color = null)
    {
        _value.Text = value;
        _value.Foreground = color ?? Kit.Fg;
        _detail.Text = detail;
    }
}
