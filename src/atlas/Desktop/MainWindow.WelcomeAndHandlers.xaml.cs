/*
 * Drives the welcome screen's staggered entry animation and the window's UI event handlers:
 * debounced history search, composer focus and input syncing, fade-in of new messages, the
 * thinking dots and the collapsible thinking section. It also holds the helpers that scroll the
 * chat, raise the welcome and error bars, and format history titles and relative dates. The search
 * handlers share the _searchDelay token source, and scrolling reads the _active conversation and
 * posts through the _ui dispatcher queue.
 */
using System.Text.Json;
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Windowing;
using Windows.System;
using Windows.UI;

namespace Atlas.Desktop;

public sealed partial class MainWindow : Window
{
    // 首屏落地：标题先升起，副标题跟上，卡片依次进场
    private void EnterWelcome()
    {
        Motion.Rise(WelcomeTitle, 0, 360);
        Motion.Rise(WelcomeText, 30, 360);

        // The cards start after the title (0) and subtitle (30), each 40 later than the one
        // before, so the third card starts at 140.
        var delay = 60;
        foreach (var card in StartCards.Children)
        {
            Motion.Rise(card, delay, 360);
            delay += 40;
        }
    }

    // 搜索改防抖：停下打字再查，过 250ms 没新输入才回填列表，不为每个字符查库。
    private async void SearchChanged(object sender, TextChangedEventArgs args)
    {
        // Cancelling the previous source makes its pending Task.Delay throw TaskCanceledException,
        // which is swallowed below, so only the last keystroke within 250ms reaches
        // RefreshHistory.
        _searchDelay?.Cancel();
        _searchDelay = new CancellationTokenSource();
        var token = _searchDelay.Token;
        try
        {
            await Task.Delay(250, token);
            var text = Search.Text.Trim();
            // Trimmed text shorter than three characters is passed as null, e.g. "ab" gives null
            // and "abc" gives "abc".
            await RefreshHistory(text.Length >= 3 ? text : null);
        }
        catch (TaskCanceledException) { }
    }

    // ...........................................................
    // 窗口系统按钮着色（最小化 / 最大化 / 关闭）
    // ...........................................................
    private void StyleCaptionButtons() =>
        Theme.StyleCaptions(AppWindow.TitleBar, Root.ActualTheme == ElementTheme.Dark);

    // ...........................................................
    // 输入框
    // ...........................................................

    private void InputChanged(object sender, TextChangedEventArgs e)
    {
        SyncComposer();
        SyncHints();
    }

    // 聚焦时给整个输入台换一圈强调描边
    private void ComposerFocus(object sender, RoutedEventArgs e)
    {
        Composer.BorderBrush = Theme.Brush(Root,
            Input.FocusState == FocusState.Unfocused ? "AtlasBorderStrong" : "AtlasFocus");
    }

    // 新消息出现的简单淡入，不是炫技的大动画
    private void MessageShown(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Clearing Fresh means an item animates only once, even when a recycled container shows it
        // again after scrolling.
        if (args.InRecycleQueue || args.Item is not ChatItem item || !item.Fresh) return;
        item.Fresh = false;

        Motion.Rise(args.ItemContainer, 0, 320);
    }

    // ...........................................................
    // 思考中的省略号动画 —— 圆点依次跳动
    // ...........................................................
    private void DotsLoaded(object sender, RoutedEventArgs e)
    {
        if (sender is not Panel row) return;

        // Each dot starts 150 after the previous one, so in a row of three the last starts at 300.
        var delay = 0;
        foreach (var child in row.Children)
        {
            Motion.Bounce(child, delay);
            delay += 150;
        }
    }

    // ...........................................................
    // 展开「思考过程」区的旋转箭头：以自身中心为旋转点
    // ...........................................................
    private void ChevronLoaded(object sender, RoutedEventArgs e)
    {
        // ActualWidth and ActualHeight are only meaningful once layout has run, which is why this
        // runs on Loaded; a 16x16 icon gets (8, 8, 0).
        if (sender is FrameworkElement icon)
            icon.CenterPoint = new System.Numerics.Vector3(
                (float)icon.ActualWidth / 2f, (float)icon.ActualHeight / 2f, 0);
    }

    // 箭头方向跟随折叠状态变化
    private void ToggleThinking(object sender, RoutedEventArgs e)
    {
        if (sender is not Button button) return;
        if (button.Parent is not StackPanel parent) return;
        if (button.DataContext is not AssistantItem assistant) return;
        // The first Border among the button's siblings is the thinking card; without one the
        // handler returns before the state flips.
        if (parent.Children.OfType<Border>().FirstOrDefault() is not { } card) return;

        // The new state is computed first so the chevron angle (90 open, 0 closed) matches the
        // flag. The chevron only turns when the content is a StackPanel whose first child is a
        // FontIcon, but the flag flips either way.
        var open = !assistant.ThinkingOpen;
        if (button.Content is StackPanel { Children: [FontIcon chevron, ..] })
            Motion.Turn(chevron, open ? 90 : 0);

        assistant.ThinkingOpen = open;

        // 展开时卡片用极短动画出现
        if (open)
            Motion.Rise(card, 0, 200);
    }

    // Items 改变后，重新计算头部 / 首屏状态
    private void ItemsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        SyncHeader();
        SyncEmpty();
    }

    // 滚到最底：走一条最低优先级的队列
    private void ScrollToEnd()
    {
        // Null when there is no active conversation or it has no items. The scroll is posted at
        // Low priority so it waits behind higher-priority dispatcher work, and Leading alignment
        // puts the item at the top of the view.
        var last = _active?.Items.LastOrDefault();
        if (last != null)
            _ui.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () =>
            {
                Messages.ScrollIntoView(last, ScrollIntoViewAlignment.Leading);
            });
    }

    private void ShowWelcomeInfo(InfoBarSeverity severity, string title, string text)
    {
        WelcomeInfo.Severity = severity;
        WelcomeInfo.Title = title;
        WelcomeInfo.Message = text;
        WelcomeInfo.IsOpen = true;
    }

    private void ShowError(string text)
    {
        ErrorBar.Title = "出错了";
        ErrorBar.Message = text;
        ErrorBar.IsClosable = true;
        ErrorBar.IsOpen = true;
    }

    private static string OneLine(string text, int max)
    {
        // Any run of newlines, tabs or spaces collapses into one space, e.g. "a\n\n b" becomes "a
        // b".
        var flat = string.Join(' ',
            text.Split(['\n', '\r', '\t', ' '], StringSplitOptions.RemoveEmptyEntries));
        if (flat.Length == 0) return "（空对话）";
        // The ellipsis follows the first max characters, so a truncated result is max + 1 long;
        // with max 5, "hello world" gives "hello…".
        return flat.Length <= max ? flat : flat[..max] + "…";
    }

    // 历史记录副标题：相对时间，比秒数更易读
    private static string When(string iso)
    {
        // A string that cannot be parsed gives an empty subtitle.
        if (!DateTimeOffset.TryParse(iso, out var parsed)) return "";
        var at = parsed.ToLocalTime();
        // This counts calendar days between local dates, not elapsed 24-hour spans: 23:50
        // yesterday against 00:10 today gives 1.
        var days = (DateTime.Now.Date - at.Date).Days;

        // 0 shows the time, 1 shows yesterday, 2 to 6 show the day count, and 7 or more show month
        // and day.
        return days switch
        {
            0 => at.ToString("HH:mm"),
            1 => "昨天",
            < 7 => $"{days} 天前",
            _ => at.ToString("M月d日"),
        };
    }
}
