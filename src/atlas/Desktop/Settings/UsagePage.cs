/*
 * Builds a settings page that fetches a usage report from the local API and draws it as summary
 * cards, a year-long activity calendar, a month list and a per-model table. Open must be called to
 * load the report; until then Render draws nothing. Render rebuilds all content from the cached
 * report each time. It runs again when the theme changes or when a month row is clicked, which
 * stores that month in _month. WrapPanel lays children left to right and starts a new line when
 * the next child would overflow the width.
 */
using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;

namespace Atlas.Desktop.Settings;

public sealed class UsagePage : Grid {
    /// <summary>
    /// Weeks is the number of calendar columns, enough for 364 days plus the partial current week;
    /// Cell is the square size in pixels and is also reused as spacing.
    /// </summary>
    const int Weeks = 53; const double Cell = 12;
    readonly LocalApi _local; readonly Action _openPricing;
    readonly StackPanel _content = new() { Spacing = 12, MaxWidth = 860, HorizontalAlignment = HorizontalAlignment.Left };
    /// <summary>
    /// _report stays null until Open succeeds; _month is the chosen month key, and null means the
    /// first month in the report.
    /// </summary>
    JsonElement? _report; string? _month; Ui _ui;
    public UsagePage(LocalApi local, Action openPricing) {
        _local = local; _openPricing = openPricing; _ui = new(this);
        var scroll = new ScrollViewer { Content = _content, Padding = new Thickness(36, 28, 36, 40), HorizontalScrollMode = ScrollMode.Disabled, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
        // Subtracts the 36-pixel padding on each side and clamps to 320–860, e.g. a 600-pixel
        // viewport gives 528 and a 300-pixel one gives 320.
        scroll.SizeChanged += (_, _) => _content.Width = Math.Max(320, Math.Min(860, scroll.ViewportWidth - 72));
        Children.Add(scroll);
        // A theme change rebuilds the whole page from the cached report, so every element is
        // recreated under the new theme.
        ActualThemeChanged += (_, _) => Render();
    }
    public async Task Open() {
        // Shows a loading text before the await so the old content is not left on screen.
        _ui = new(this); _content.Children.Clear(); _content.Children.Add(_ui.Muted("正在读取…"));
        try { _report = await _local.Invoke(new { type = "usage" }); Render(); }
        catch (Exception e) { _content.Children.Clear(); _content.Children.Add(_ui.Muted(e.Message)); }
    }
    /// <summary>
    /// Picks the largest fitting unit, e.g. 1,234,567 gives "1.23M", 1,500 gives "1.5K" and 999
    /// gives "999".
    /// </summary>
    static string Tokens(double tokens) => tokens >= 1_000_000_000 ? $"{tokens / 1_000_000_000:0.00}B" : tokens >= 1_000_000 ? $"{tokens / 1_000_000:0.00}M" : tokens >= 1_000 ? $"{tokens / 1_000:0.0}K" : $"{tokens:0}";
    /// <summary>
    /// Tiny costs keep four decimals so they don't round to zero, e.g. 0.0042 gives "$0.0042" while
    /// 1.5 gives "$1.50".
    /// </summary>
    static string Cost(double cost) => cost == 0 ? "$0" : cost < .01 ? $"${cost:0.0000}" : $"${cost:0.00}";
    /// <summary>
    /// Missing, non-object or non-numeric data reads as 0, so incomplete report entries render as
    /// zeros instead of throwing.
    /// </summary>
    static double Num(JsonElement e, string name) => e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetDouble() : 0;
    void Render() {
        if (_report is not { } report) return;
        _ui = new(this); _content.Children.Clear();
        var months = Ui.Items(report, "months").ToList(); var today = Ui.Str(report, "today");
        // If _month is not found, falls back to the first month; with no months, selected stays an
        // undefined element and the per-model section is skipped.
        var selected = months.FirstOrDefault(m => Ui.Str(m, "month") == _month);
        if (selected.ValueKind != JsonValueKind.Object && months.Count > 0) selected = months[0];
        var pricing = _ui.Button("模型定价", "OutlineButton", (_, _) => _openPricing());
        var head = new Grid(); head.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
        head.ColumnDefinitions.Add(new() { Width = GridLength.Auto }); head.Children.Add(_ui.Title("用量"));
        Grid.SetColumn(pricing, 1); head.Children.Add(pricing); _content.Children.Add(head);
        _content.Children.Add(_ui.Muted("所有模型调用都算在内，包括子任务、复盘和模型审批。"));
        var stats = new Grid { ColumnSpacing = Cell };
        // The current month is the one whose key is a prefix of today's date string.
        var current = months.FirstOrDefault(m => today.StartsWith(Ui.Str(m, "month"), StringComparison.Ordinal));
        // todayTotals and total are read with GetProperty, which throws if they are absent, unlike
        // the tolerant Num and Str reads.
        var labels = new List<(string, JsonElement)> { ("今天", report.GetProperty("todayTotals")) };
        // The month card appears only when the current month exists, so the stats row has two or
        // three equal columns.
        if (current.ValueKind == JsonValueKind.Object) labels.Add(("本月", current));
        labels.Add(("累计", report.GetProperty("total")));
        for (var i = 0; i < labels.Count; i++) {
            stats.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
            var stat = Stat(labels[i].Item1, labels[i].Item2); Grid.SetColumn(stat, i); stats.Children.Add(stat);
        }
        _content.Children.Add(stats);
        // A banner with a shortcut to pricing appears only when some models have no price, because
        // their cost is counted as 0.
        var unpriced = Ui.Strings(report, "unpriced");
        if (unpriced.Count > 0) {
            var button = _ui.Button("去设置", "OutlineButton", (_, _) => _openPricing());
            var row = new Grid { ColumnSpacing = Cell };
            row.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
            var text = _ui.Muted($"{unpriced.Count} 个模型还没有定价，费用按 0 计算。"); text.VerticalAlignment = VerticalAlignment.Center; row.Children.Add(text);
            Grid.SetColumn(button, 1); row.Children.Add(button); _content.Children.Add(_ui.Card(row, Cell));
        }
        // today must be in yyyy-MM-dd form, since Calendar parses it exactly.
        _content.Children.Add(Calendar(report, today));
        _content.Children.Add(_ui.Heading("每月"));
        if (months.Count == 0) _content.Children.Add(_ui.Muted("还没有使用记录。"));
        var list = new StackPanel { Spacing = 2 };
        foreach (var month in months) list.Children.Add(MonthRow(month, Ui.Str(month, "month") == Ui.Str(selected, "month")));
        if (months.Count > 0) _content.Children.Add(_ui.Card(list, 6));
        if (selected.ValueKind == JsonValueKind.Object) {
            _content.Children.Add(_ui.Heading(Ui.Str(selected, "month") + " 各模型"));
            var models = new StackPanel { Spacing = 8 };
            models.Children.Add(ModelRow("模型", "输入", "输出", "缓存", "费用", true));
            foreach (var row in Ui.Items(selected, "models")) {
                var cost = Num(row, "cost");
                // Shows the cost when the model is priced or has a nonzero cost, otherwise an
                // unpriced label; the cache column sums cache reads and writes.
                models.Children.Add(ModelRow(Ui.Str(row, "ref"), Tokens(Num(row, "input")), Tokens(Num(row, "output")), Tokens(Num(row, "cacheRead") + Num(row, "cacheWrite")), Ui.Bool(row, "priced") || cost > 0 ? Cost(cost) : "未定价", false));
            }
            _content.Children.Add(_ui.Card(models, 14));
        }
    }
    Border Stat(string label, JsonElement totals) {
        var stack = new StackPanel { Spacing = 3 };
        stack.Children.Add(_ui.Muted(label, 12.5));
        // Card showing the label, the token total in large type, and the request count with the
        // cost.
        stack.Children.Add(new TextBlock { Text = Tokens(Num(totals, "tokens")), FontSize = 24, FontWeight = FontWeights.Bold, Foreground = _ui.B("AtlasText") });
        stack.Children.Add(_ui.Muted($"{Num(totals, "requests"):0} 次请求 · {Cost(Num(totals, "cost"))}", 12.5));
        return _ui.Card(stack, 14);
    }
    StackPanel Calendar(JsonElement report, string today) {
        var end = DateTime.ParseExact(today, "yyyy-MM-dd", null);
        // DayOfWeek counts Sunday as 0, so this lands on the Sunday 52 weeks before the current
        // week's Sunday. If today is Wednesday (3), it goes back 367 days. The 53 columns then
        // cover start through the Saturday after today.
        var start = end.AddDays(-((int)end.DayOfWeek + 364));
        // ToDictionary throws if two entries share a date.
        var days = Ui.Items(report, "days").ToDictionary(day => Ui.Str(day, "date"));
        var startText = start.ToString("yyyy-MM-dd");
        // Ordinal comparison works as a date comparison because yyyy-MM-dd strings sort in date
        // order.
        var shown = days.Values.Where(day => string.CompareOrdinal(Ui.Str(day, "date"), startText) >= 0).ToList();
        var grid = new Grid { ColumnSpacing = 3, RowSpacing = 3 };
        // Column 0 holds weekday labels and row 0 holds month labels, so every day square is
        // offset by one row and one column.
        grid.ColumnDefinitions.Add(new() { Width = new(18) });
        for (var week = 0; week < Weeks; week++) grid.ColumnDefinitions.Add(new() { Width = new(Cell) });
        grid.RowDefinitions.Add(new() { Height = new(16) });
        for (var row = 0; row < 7; row++) grid.RowDefinitions.Add(new() { Height = new(Cell) });
        // Since row 0 is Sunday, rows 1, 3 and 5 are Monday, Wednesday and Friday.
        foreach (var label in new (int Row, string Text)[] { (1, "一"), (3, "三"), (5, "五") }) {
            var text = _ui.Muted(label.Text, 10); text.LineHeight = Cell; Grid.SetRow(text, label.Row + 1); grid.Children.Add(text);
        }
        var lastMonth = -1;
        for (var week = 0; week < Weeks; week++) {
            var weekDate = start.AddDays(week * 7);
            // A month label is placed when a week's Sunday starts a new month. None is placed in
            // the last two columns, where its four-column span would run past the grid.
            if (weekDate.Month != lastMonth && week < Weeks - 2) {
                lastMonth = weekDate.Month; var label = new TextBlock { Text = $"{weekDate.Month}月", FontSize = 10.5, Foreground = _ui.B("AtlasMuted") };
                Grid.SetColumn(label, week + 1); Grid.SetColumnSpan(label, 4); grid.Children.Add(label);
            }
            for (var day = 0; day < 7; day++) {
                // Days after today are not drawn, so the last column can be partial.
                var date = weekDate.AddDays(day); if (date > end) break; var text = date.ToString("yyyy-MM-dd");
                var square = Square(days.TryGetValue(text, out var detail) ? (int)Num(detail, "level") : 0);
                // detail is only read when the date exists, so days with no entry get a plain
                // no-usage tooltip.
                ToolTipService.SetToolTip(square, days.ContainsKey(text) ? $"{text}：{Tokens(Num(detail, "tokens"))} tokens，{Num(detail, "requests"):0} 次请求，{Cost(Num(detail, "cost"))}" : text + "：没有使用");
                Grid.SetColumn(square, week + 1); Grid.SetRow(square, day + 1); grid.Children.Add(square);
            }
        }
        var legend = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 3, HorizontalAlignment = HorizontalAlignment.Right };
        legend.Children.Add(_ui.Muted("少  ", 11)); for (var i = 0; i <= 4; i++) legend.Children.Add(Square(i));
        legend.Children.Add(_ui.Muted("  多", 11));
        var body = new StackPanel { Spacing = 8 };
        body.Children.Add(new ScrollViewer { Content = grid, HorizontalScrollMode = ScrollMode.Auto, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollMode = ScrollMode.Disabled, VerticalScrollBarVisibility = ScrollBarVisibility.Disabled });
        body.Children.Add(legend);
        // The headline totals count only days on or after the calendar's first day.
        return new() { Spacing = 6, Children = { _ui.Heading($"过去一年用了 {Tokens(shown.Sum(day => Num(day, "tokens")))} tokens，{shown.Count} 天有使用"), _ui.Card(body, 14) } };
    }
    /// <summary>
    /// Level 0 uses the hover brush at full opacity; levels 1–4 use the accent at opacities .3, .5,
    /// .75 and 1, and higher levels clamp to 1.
    /// </summary>
    Border Square(int level) => new() { Width = Cell, Height = Cell, CornerRadius = new(3), Background = _ui.B(level == 0 ? "AtlasHover" : "AtlasAccent"), Opacity = level <= 0 ? 1 : new[] { .3, .5, .75, 1 }[Math.Min(level, 4) - 1] };
    Button MonthRow(JsonElement month, bool chosen) {
        var row = new Grid();
        var parts = new[] { Ui.Str(month, "month"), Tokens(Num(month, "tokens")), $"{Num(month, "requests"):0} 次", Cost(Num(month, "cost")) };
        for (var i = 0; i < parts.Length; i++) {
            row.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
            var cell = new TextBlock { Text = parts[i], FontSize = 13.5, Foreground = _ui.B("AtlasText"), TextAlignment = i == 0 ? TextAlignment.Left : TextAlignment.Right };
            Grid.SetColumn(cell, i); row.Children.Add(cell);
        }
        // Highlights the chosen month's row; other rows stay transparent.
        var button = new Button { Style = (Style)Application.Current.Resources["GhostButton"], Content = row, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch, Padding = new(10, 7, 10, 7), Background = chosen ? _ui.B("AtlasActive") : new SolidColorBrush(Colors.Transparent) };
        // The click stores the month key and rebuilds the page. Open never clears _month, so the
        // choice survives reloads.
        var name = Ui.Str(month, "month"); button.Click += (_, _) => { _month = name; Render(); };
        return button;
    }
    Grid ModelRow(string name, string input, string output, string cache, string cost, bool head) {
        var row = new Grid { ColumnSpacing = 10 };
        // The name column is three times as wide as each of the four numeric columns.
        row.ColumnDefinitions.Add(new() { Width = new(3, GridUnitType.Star) });
        for (var i = 0; i < 4; i++) row.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
        var parts = new[] { name, input, output, cache, cost };
        for (var i = 0; i < parts.Length; i++) {
            // The header row uses a smaller, muted font; long text is cut with an ellipsis.
            var text = new TextBlock { Text = parts[i], FontSize = head ? 12 : 13, Foreground = _ui.B(head ? "AtlasMuted" : "AtlasText"), TextTrimming = TextTrimming.CharacterEllipsis, TextAlignment = i == 0 ? TextAlignment.Left : TextAlignment.Right };
            Grid.SetColumn(text, i); row.Children.Add(text);
        }
        return row;
    }
}

/// <summary>按顺序放置元素，放不下就换行。</summary>
public sealed class WrapPanel : Panel {
    /// <summary>
    /// Each child is measured at the full width with unbounded height. A line wraps when the next
    /// child would overflow. Because a wrap needs used &gt; 0, a child wider than the space still
    /// gets a line to itself instead of looping.
    /// </summary>
    protected override Size MeasureOverride(Size available) {
        double used = 0, height = 0, line = 0, width = 0;
        foreach (var child in Children) {
            child.Measure(new(available.Width, double.PositiveInfinity));
            var size = child.DesiredSize;
            if (used > 0 && used + size.Width > available.Width) { height += line; used = line = 0; }
            used += size.Width; line = Math.Max(line, size.Height); width = Math.Max(width, used);
        }
        // With unbounded width the widest line is reported; otherwise the width is capped at what
        // is available.
        return new(double.IsInfinity(available.Width) ? width : Math.Min(width, available.Width), height + line);
    }
    protected override Size ArrangeOverride(Size final) {
        // Repeats the measure pass's wrapping rule, but against the final width and using each
        // child's desired size.
        double x = 0, y = 0, line = 0;
        foreach (var child in Children) {
            var size = child.DesiredSize;
            if (x > 0 && x + size.Width > final.Width) { y += line; x = line = 0; }
            child.Arrange(new(x, y, size.Width, size.Height)); x += size.Width; line = Math.Max(line, size.Height);
        }
        return final;
    }
}
