using System;
using System.Linq;
using Atlas.Desktop.Rendering;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    // -------------------------------------------------------------------
    // Side panel：磁贴 / 计量 / 事实 / 待办一枚平铺，不设卡片套卡片，
    // 避免一排排灰底盒子把一张图切成条状。
    // -------------------------------------------------------------------

    /// <summary>顶部一枚统计磁贴：大号数字 + 小标签。可点击者打开对应视图。</summary>
    private FrameworkElement Tile(string value, string label, string? tip = null, Action? click = null)
    {
        var body = new StackPanel { Spacing = 1 };

        // 数字行：数字左对齐，右侧为「打开」留出等宽槽位——有些磁贴不可点击，
        // 留着槽位能让四枚磁贴的数字落在同一条竖线上
        var number = new Grid();
        // The star column gives the number all remaining width, while the Auto column is sized by
        // whatever sits in it, which is only the caret on clickable tiles.
        number.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        number.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        number.Children.Add(new TextBlock
        {
            Text = value,
            FontSize = 17,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = Theme.Brush(Root, "AtlasText")
        });
        // The caret goes only on clickable tiles and sits in the second column, to the right of
        // the number.
        if (click != null)
        {
            var caret = new FontIcon
            {
                Glyph = "\uE76C",
                FontSize = 10,
                VerticalAlignment = VerticalAlignment.Center
            };
            caret.Foreground = Theme.Brush(Root, "AtlasFaint");
            Grid.SetColumn(caret, 1);
            number.Children.Add(caret);
        }
        body.Children.Add(number);
        body.Children.Add(new TextBlock
        {
            Text = label,
            FontSize = 11.5,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = Theme.Brush(Root, "AtlasMuted")
        });

        // Non-clickable tiles become a Border with its own stroke, and clickable ones become a
        // CardButton-styled Button, so callers get different element types behind
        // FrameworkElement.
        if (click == null)
        {
            var card = new Border
            {
                Child = body,
                Padding = new Thickness(11, 8, 11, 9),
                CornerRadius = new CornerRadius(10),
                BorderThickness = new Thickness(1),
                BorderBrush = Theme.Brush(Root, "AtlasBorder"),
                Background = Theme.Brush(Root, "AtlasPanel")
            };
            // Without a tip, the tooltip joins label and value, e.g. label "工具" and value "12"
            // give "工具：12".
            ToolTipService.SetToolTip(card, tip ?? label + "：" + value);
            return card;
        }

        var tile = new Button
        {
            Style = (Style)Application.Current.Resources["CardButton"],
            Content = body,
            Padding = new Thickness(11, 8, 11, 9),
            CornerRadius = new CornerRadius(10),
            Background = Theme.Brush(Root, "AtlasPanel"),
            HorizontalContentAlignment = HorizontalAlignment.Stretch
        };
        // click is non-null here because the null case has already returned.
        tile.Click += (_, _) => click();
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(tile, label + " " + value);
        ToolTipService.SetToolTip(tile, tip ?? label + "：" + value);
        return tile;
    }

    /// <summary>纯色进度指示：底色是 AtlasActive，前景按比例撑宽。</summary>
    private Grid Meter(double value, double max, string brush, double height = 6)
    {
        var meter = new Grid
        {
            Height = height,
            CornerRadius = new CornerRadius(height / 2),
            Background = Theme.Brush(Root, "AtlasActive")
        };
        // The fill fraction is clamped to 0..1, and a max of zero or less gives an empty meter
        // instead of dividing by zero. For example, value 3 and max 4 give 0.75, so the columns
        // become 0.75* and 0.25*.
        var width = max > 0 ? Math.Clamp(value / max, 0.0, 1.0) : 0.0;
        meter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });
        meter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1 - width, GridUnitType.Star) });
        // The fill Border lands in column 0 by default, so its width follows the first star
        // column, and it is skipped entirely when the fraction is 0.
        if (width > 0)
        {
            meter.Children.Add(new Border
            {
                CornerRadius = new CornerRadius(height / 2),
                Background = Theme.Brush(Root, brush)
            });
        }
        return meter;
    }

    /// <summary>工具用量的一行：名称 · 计量 · 次数。都是实底色，没有透明度叠加。</summary>
    private Grid Bar(string label, int count, int most)
    {
        var row = new Grid { ColumnSpacing = 10 };
        // The label column has a fixed 72 px and the count column a fixed 28 px, so the meters in
        // stacked rows start and end at the same x.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });

        row.Children.Add(new TextBlock
        {
            Text = label,
            FontSize = 12.5,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = Theme.Brush(Root, "AtlasText")
        });

        // count is measured against most, so a row whose count equals most fills its meter, and 5
        // against 10 fills half of it.
        var meter = Meter(count, most, "AtlasAccent");
        meter.VerticalAlignment = VerticalAlignment.Center;
        Grid.SetColumn(meter, 1);
        row.Children.Add(meter);

        var number = new TextBlock
        {
            Text = count.ToString(),
            FontSize = 12.5,
            HorizontalAlignment = HorizontalAlignment.Right,
            Foreground = Theme.Brush(Root, "AtlasMuted")
        };
        Grid.SetColumn(number, 2);
        row.Children.Add(number);
        // Screen readers hear the label, the count and "次" rather than the three separate cells.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(row, $"{label} {count} 次");
        return row;
    }

    /// <summary>环形计量：两道实底圆环 + 圆心文字。满额时整环铺满，绝不溢出 100%。</summary>
    private Grid Ring(double fraction, string brush, string center)
    {
        // With a 68 px box and a 6 px stroke drawn inside the Ellipse bounds, the track's stroke
        // centre sits at radius 34 − 3 = 31 around centre 34, so the arc uses the same circle.
        const double stroke = 6;
        const double radius = 31;
        const double middle = 34;
        var pad = new Grid { Width = 68, Height = 68, VerticalAlignment = VerticalAlignment.Center };
        pad.Children.Add(new Ellipse
        {
            Width = 68,
            Height = 68,
            StrokeThickness = stroke,
            Stroke = Theme.Brush(Root, "AtlasActive")
        });

        var fraction01 = Math.Clamp(fraction, 0.0, 1.0);
        // Near-full fractions draw a whole second ellipse, because an arc whose end point equals
        // its start point draws nothing.
        if (fraction01 >= 0.999)
        {
            pad.Children.Add(new Ellipse
            {
                Width = 68,
                Height = 68,
                StrokeThickness = stroke,
                Stroke = Theme.Brush(Root, brush)
            });
        }
        else if (fraction01 > 0.004)
        {
            // The arc starts at 12 o'clock and runs clockwise, with sin giving x and −cos giving
            // y. For fraction 0.25 the angle is π/2, so the end point is (65, 34), the 3 o'clock
            // point. Fractions at or below 0.004 skip this branch and leave only the track.
            var angle = fraction01 * 2 * Math.PI;
            var figure = new PathFigure
            {
                StartPoint = new Windows.Foundation.Point(middle, middle - radius),
                IsClosed = false
            };
            // Beyond one half, IsLargeArc makes the segment take the longer of the two possible
            // arcs between the same points.
            figure.Segments.Add(new ArcSegment
            {
                Point = new Windows.Foundation.Point(
                    middle + (radius * Math.Sin(angle)),
                    middle - (radius * Math.Cos(angle))),
                Size = new Windows.Foundation.Size(radius, radius),
                IsLargeArc = fraction01 > 0.5,
                SweepDirection = SweepDirection.Clockwise
            });
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            pad.Children.Add(new Microsoft.UI.Xaml.Shapes.Path
            {
                Data = geometry,
                Stroke = Theme.Brush(Root, brush),
                StrokeThickness = stroke,
                StrokeStartLineCap = PenLineCap.Round,
                StrokeEndLineCap = PenLineCap.Round
            });
        }
        // The centre text is added last, so it draws above both rings.
        pad.Children.Add(new TextBlock
        {
            Text = center,
            FontSize = 14,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Theme.Brush(Root, "AtlasText")
        });
        return pad;
    }

    /// <summary>只承载一段短文字的小胶囊。</summary>
    private Border Chip(string text, string foreground, string background) => new()
    {
        Padding = new Thickness(7, 1, 7, 2),
        CornerRadius = new CornerRadius(6),
        VerticalAlignment = VerticalAlignment.Center,
        Background = Theme.Brush(Root, background),
        Child = new TextBlock
        {
            Text = text,
            FontSize = 11.5,
            Foreground = Theme.Brush(Root, foreground)
        }
    };

    /// <summary>右栏里一条「事实」：左标签右值，可选带复制钮。</summary>
    private Grid Fact(string glyph, string label, string value, string? copy = null, string? copyLabel = null)
    {
        // The columns hold the icon badge (Auto), a fixed 48 px label, the value taking the
        // remaining width, and the copy button (Auto).
        var row = new Grid { ColumnSpacing = 10, MinHeight = 34 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(48) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var badge = new Border
        {
            Width = 26,
            Height = 26,
            CornerRadius = new CornerRadius(7),
            VerticalAlignment = VerticalAlignment.Center,
            Background = Theme.Brush(Root, "AtlasPanel")
        };
        badge.Child = new FontIcon
        {
            Glyph = glyph,
            FontSize = 12,
            Foreground = Theme.Brush(Root, "AtlasAccent")
        };
        row.Children.Add(badge);

        var key = new TextBlock
        {
            Text = label,
            FontSize = 12.5,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Theme.Brush(Root, "AtlasMuted")
        };
        Grid.SetColumn(key, 1);
        row.Children.Add(key);

        var text = new TextBlock
        {
            Text = value,
            FontSize = 13,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            IsTextSelectionEnabled = true,
            Foreground = Theme.Brush(Root, "AtlasText")
        };
        // The tooltip shows the copy text when one is given, otherwise the value, so a value
        // trimmed by ellipsis can still be read in full.
        ToolTipService.SetToolTip(text, copy ?? value);
        Grid.SetColumn(text, 2);
        row.Children.Add(text);

        // The copy button exists only when copy is given; a null copyLabel leaves it with no
        // tooltip and no accessible name.
        if (copy != null)
        {
            var button = new Button { Style = (Style)Application.Current.Resources["GhostButton"] };
            button.Content = new FontIcon
            {
                Glyph = "\uE8C8",
                FontSize = 12,
                Foreground = Theme.Brush(Root, "AtlasMuted")
            };
            button.Padding = new Thickness(6);
            button.VerticalAlignment = VerticalAlignment.Center;
            ToolTipService.SetToolTip(button, copyLabel);
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(button, copyLabel);
            // CopyText receives copy rather than the displayed value, so what is copied can differ
            // from what is shown.
            button.Click += (_, _) => CopyText(copy);
            Grid.SetColumn(button, 3);
            row.Children.Add(button);
        }
        return row;
    }

    /// <summary>一段可换行的正文文字。</summary>
    private TextBlock Line(string text, string brush) => new()
    {
        Text = text,
        FontSize = 13,
        TextWrapping = TextWrapping.Wrap,
        Foreground = Theme.Brush(Root, brush)
    };

    /// <summary>Todo 的状态用小标记表达，而不是勾选框套一层盒子。</summary>
    private Border Todo(string content, string status)
    {
        var row = new Grid { ColumnSpacing = 10 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // Statuses are matched exactly, and any other string, including null, falls through to the
        // hollow pending circle.
        var complete = status == "completed";
        var active = status == "in_progress";

        FrameworkElement mark;
        if (complete)
        {
            var check = new Border
            {
                Width = 16,
                Height = 16,
                CornerRadius = new CornerRadius(8),
                Background = Theme.Brush(Root, "AtlasOkSoft")
            };
            check.Child = new FontIcon
            {
                Glyph = "\uE73E",
                FontSize = 9,
                Foreground = Theme.Brush(Root, "AtlasOk")
            };
            mark = check;
        }
        else if (active)
        {
            var dot = new Ellipse { Width = 8, Height = 8, Fill = Theme.Brush(Root, "AtlasAccent") };
            // Motion.Pulse is called each time the dot raises Loaded, so the animation starts only
            // once the dot is in the visual tree.
            dot.Loaded += (_, _) => Motion.Pulse(dot);

            var ring = new Grid { Width = 16, Height = 16 };
            ring.Children.Add(new Ellipse
            {
                Width = 16,
                Height = 16,
                StrokeThickness = 1.5,
                Stroke = Theme.Brush(Root, "AtlasAccent")
            });
            ring.Children.Add(dot);
            mark = ring;
        }
        else
        {
            mark = new Ellipse
            {
                Width = 14,
                Height = 14,
                StrokeThickness = 1.4,
                Stroke = Theme.Brush(Root, "AtlasFaint")
            };
        }
        // Every mark is top-aligned with a 2 px offset, so it lines up with the first line of
        // wrapped text instead of centring on a multi-line item.
        mark.VerticalAlignment = VerticalAlignment.Top;
        mark.Margin = new Thickness(0, 2, 0, 0);
        mark.HorizontalAlignment = HorizontalAlignment.Center;
        row.Children.Add(mark);

        // Completed items are muted and active ones bold, so the three states differ in text as
        // well as in their mark.
        var text = Line(content, complete ? "AtlasMuted" : "AtlasText");
        if (active)
        {
            text.FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
        }
        Grid.SetColumn(text, 1);
        row.Children.Add(text);

        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(
            row, (complete ? "完成" : active ? "进行中" : "待办") + "：" + content);

        // The −8 px horizontal margin cancels the 8 px padding, so the active highlight extends
        // past the text column while the content stays aligned with neighbouring rows.
        return new Border
        {
            Child = row,
            Padding = new Thickness(8, 6, 8, 6),
            Margin = new Thickness(-8, 0, -8, 0),
            CornerRadius = new CornerRadius(8),
            Background = active ? Theme.Brush(Root, "AtlasAccentSoft") : null
        };
    }

    /// <summary>已用时间：秒而后分秒。</summary>
    private static string Elapsed(TimeSpan span)
    {
        // Seconds are rounded to the nearest whole second and negatives are clamped to zero. For
        // example, 125.6 s gives 126, shown as "2 分 6 秒", while 59.6 s rounds to 60 and gives "1 分
        // 0 秒".
        var total = Math.Max(0, (int)Math.Round(span.TotalSeconds));
        return total >= 60 ? $"{total / 60} 分 {total % 60} 秒" : $"{total} 秒";
    }

    // -------------------------------------------------------------------
    // 子任务视图：侧栏的两级页面——列表页一卡一子任务，
    // 点开单子任务看其详情。
    // -------------------------------------------------------------------

    /// <summary>建立子任务视图的 ItemsSource 与防抖重拉定时器。</summary>
    private void InitSubtasks()
    {
        // Binding the collection once means later Clear calls and additions on _subtaskItems show
        // up without reassigning ItemsSource.
        SubtaskItems.ItemsSource = _subtaskItems;
        _subtaskReload.Tick += (_, _) =>
        {
            // Stopping inside Tick makes the timer fire once per Start, so it acts as a one-shot
            // debounce, and the load task is discarded without being awaited.
            _subtaskReload.Stop();
            _ = LoadSubtaskItems();
        };
    }

    /// <summary>视图事件泵交来的子任务更新：非当前会话忽略；列表页在视则
    /// 重渲染列表；详情页所钻取的行变更 → 刷新头部并防抖重拉。</summary>
    private void OnSubtaskChanged(SessionView view, SubtaskRow row)
    {
        // Updates for any view other than the active one are dropped before even the tab caption
        // is touched.
        if (!ReferenceEquals(view, _active)) return;
        // The tab is synced before the visibility check, so its running count stays current while
        // the pane is hidden.
        SyncSubtasksTab();
        if (!SubtasksShown) return;
        if (_subtask == null)
        {
            RenderSubtaskList();
            return;
        }
        // On the detail page, changes to rows other than the drilled-in one are ignored.
        if (!ReferenceEquals(row, _subtask)) return;
        RenderSubtaskHead();
        // Stop then Start restarts the interval, so a burst of updates to the same row ends in a
        // single reload after the timer's interval passes without another restart.
        _subtaskReload.Stop();
        _subtaskReload.Start();
    }

    /// <summary>
    /// Both the side panel and the subtasks pane must be visible, because the pane can be selected
    /// inside a hidden panel.
    /// </summary>
    private bool SubtasksShown =>
        SidePanel.Visibility == Visibility.Visible &&
        SubtasksPane.Visibility == Visibility.Visible;

    /// <summary>「子任务 N」页签：会话有 delegate 调用（或页签正被选中）时显示，
    /// N 为进行中的子任务数。</summary>
    private void SyncSubtasksTab()
    {
        // Active subtasks are summed across every delegate call, and a null _active gives 0. For
        // example, calls with 2 and 1 active subtasks yield "子任务 3".
        var count = _active?.Delegates.Sum(
            call => call.Subtasks.Count(task => task.IsActive)) ?? 0;
        // The tab stays visible while it is selected, even for a session with no delegate calls,
        // so a selected tab does not disappear from under the user.
        SubtasksTab.Visibility = (_active?.Delegates.Any() == true
            || PanelTabs.SelectedItem == SubtasksTab)
            ? Visibility.Visible
            : Visibility.Collapsed;
        SubtasksTab.Text = count > 0 ? $"子任务 {count}" : "子任务";
    }

    /// <summary>重置到列表页钻取态；视图在视则重渲染。</summary>
    private void BindSubtasks()
    {
        // Resetting _subtask returns to the list page and clearing the items empties any previous
        // detail; when the pane is hidden nothing is rendered here.
        _subtask = null;
        _subtaskItems.Clear();
        SyncSubtasksTab();
        if (SubtasksShown) RenderSubtasks();
    }

    /// <summary>子任务视图渲染分发——按钻取态切换列表页 / 详情页。</summary>
    private void RenderSubtasks()
    {
        // The list scroller and the detail pane are toggled opposite each other, so exactly one of
        // them is visible.
        SubtaskListScroll.Visibility = _subtask == null ? Visibility.Visible : Visibility.Collapsed;
        SubtaskDetail.Visibility = _subtask == null ? Visibility.Collapsed : Visibility.Visible;
        if (_subtask == null) RenderSubtaskList();
        else
        {
            RenderSubtaskHead();
            // Opening the detail page loads its items immediately instead of going through the
            // debounce timer.
            _ = LoadSubtaskItems();
        }
    }
}
