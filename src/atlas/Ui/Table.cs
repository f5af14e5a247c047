using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Atlas.Ui;

/// <summary>
/// A small table of text laid out in a grid: each column takes its weight's share of the width, and
/// a column with no header line at all leaves the header row out.
/// </summary>
public sealed class Table : Grid
{
    private readonly (string Header, double Weight, bool Right)[] _columns;

    public Table(params (string Header, double Weight, bool Right)[] columns)
    {
        _columns = columns;
        foreach (var c in columns)
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(c.Weight, GridUnitType.Star) });
    }

    /// <summary>The rows, each cell drawn in color(row, column); empty is shown when there are none.</summary>
    public void SetRows(IReadOnlyList<string[]> rows, Func<int, int, Brush> color, string empty)
    {
        Children.Clear();
        RowDefinitions.Clear();
        int line = 0;
        if (_columns.Any(c => c.Header.Length > 0))
        {
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (int c = 0; c < _columns.Length; c++)
                Place(Kit.T(_columns[c].Header, 11.5, Kit.Dim, bold: true), line, c);
            line++;
        }
        if (rows.Count == 0)
        {
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var t = Kit.T(empty, 12.5, Kit.Faint);
            SetColumnSpan(t, Math.Max(1, _columns.Length));
            Place(t, line, 0);
            return;
        }
        for (int r = 0; r < rows.Count; r++, line++)
        {
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (int c = 0; c < _columns.Length && c < rows[r].Length; c++)
                Place(Kit.T(rows[r][c], 12.5, color(r, c), wrap: true), line, c);
        }
    }

    private void Place(TextBlock t, int row, int column)
    {
        t.Margin = new Thickness(0, 4, 14, 4);
        if (_columns.Length > column && _columns[column].Right) t.TextAlignment = TextAlignment.Right;
        SetRow(t, row);
        SetColumn(t, column);
        Children.Add(t);
    }
}
