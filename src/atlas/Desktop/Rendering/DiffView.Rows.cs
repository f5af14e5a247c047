/*
 * Builds a scrollable unified-diff view. Create feeds the diff's lines to an ItemsRepeater with a
 * vertical StackLayout, and RowFactory turns each line into an element when the repeater asks for
 * it. A "gap" line becomes a faint note or a small spacer. Every other line becomes a three-column
 * grid holding line numbers, a +/− marker and the text, tinted by its type.
 */
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Rendering;

public static class DiffView
{
    /// <summary>
    /// The host is used only to resolve theme brushes, and numbers picks the gutter: 2 shows old
    /// and new numbers, 1 shows the new number only, and any other value shows none.
    /// </summary>
    private sealed class RowFactory(FrameworkElement host, int numbers) : IElementFactory
    {
        public UIElement GetElement(ElementFactoryGetArgs args)
        {
            var line = (DiffLine)args.Data;
            // A gap with Count 0 has no text and is 10 high, so it acts as a spacer between hunks
            // instead of a labelled run of unchanged lines.
            if (line.Type == "gap")
                return new TextBlock
                {
                    Text = line.Count > 0 ? $"⋯ {line.Count} 行没有改动" : "",
                    FontSize = 11.5, Height = line.Count > 0 ? 22 : 10,
                    Padding = new(12, 3, 0, 0), Foreground = Theme.Brush(host, "AtlasFaint")
                };
            // Only the text column (2) is selectable, so copying a selection picks up code without
            // the gutter or the marker.
            TextBlock Cell(string text, int column, string brush, HorizontalAlignment align)
            {
                var t = new TextBlock
                {
                    Text = text, FontFamily = Theme.Mono, FontSize = 12.5,
                    LineHeight = 19, Foreground = Theme.Brush(host, brush),
                    HorizontalAlignment = align, TextWrapping = TextWrapping.Wrap,
                    IsTextSelectionEnabled = column == 2
                };
                Grid.SetColumn(t, column);
                return t;
            }
            // Each number is right-padded to four characters, so OldNo 7 and NewNo 9 give "   7
            // 9", which fits the 76-wide column.
            string n = numbers == 2 ? $"{line.OldNo,4} {line.NewNo,4}" : numbers == 1 ? $"{line.NewNo}" : "";
            var row = new Grid { Background = line.Type == "add" ? Theme.Brush(host, "HlAdd") : line.Type == "del" ? Theme.Brush(host, "HlDel") : null, Padding = new(0, 0, 12, 0) };
            row.ColumnDefinitions.Add(new() { Width = new(numbers == 2 ? 76 : numbers == 1 ? 40 : 8) });
            row.ColumnDefinitions.Add(new() { Width = new(18) });
            row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
            row.Children.Add(Cell(n, 0, "AtlasFaint", HorizontalAlignment.Right));
            // A context line gets an empty marker, so the brush chosen for it has no visible
            // effect.
            row.Children.Add(Cell(line.Type == "add" ? "+" : line.Type == "del" ? "−" : "", 1, line.Type == "add" ? "AtlasOk" : "AtlasDanger", HorizontalAlignment.Center));
            row.Children.Add(Cell(line.Text.Replace("\t", "    "), 2, "AtlasText", HorizontalAlignment.Left));
            return row;
        }

        /// <summary>
        /// Elements are not kept for reuse, so GetElement builds a new one every time a row is
        /// realized.
        /// </summary>
        public void RecycleElement(ElementFactoryRecycleArgs args) { }
    }

    /// A lazily-virtualized unified diff: only the rows near the viewport are materialized,
    /// so a file-sized change is never laid out as one whole block of text.
    public static FrameworkElement Create(FrameworkElement host, DiffData diff, int numbers = 2, double maxHeight = double.PositiveInfinity)
    {
        var rows = new ItemsRepeater
        {
            ItemsSource = diff.Lines,
            ItemTemplate = new RowFactory(host, numbers),
            Layout = new StackLayout()
        };
        var panel = new StackPanel();
        panel.Children.Add(rows);
        // When the diff holds more lines than it sent, a muted note after the rows gives the count
        // of lines left out.
        if (diff.More > 0)
            panel.Children.Add(new TextBlock
            {
                Text = $"还有 {diff.More} 行", FontSize = 12, Margin = new(12, 6, 12, 8),
                Foreground = Theme.Brush(host, "AtlasMuted")
            });
        return new ScrollViewer { Content = panel, MaxHeight = maxHeight, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, HorizontalScrollMode = ScrollMode.Enabled, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
    }
}
