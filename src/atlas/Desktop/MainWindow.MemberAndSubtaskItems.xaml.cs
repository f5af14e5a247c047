/*
 * Implements several window actions: editing a user message and resending it, exporting the slide
 * preview to PDF through WebView2, loading a selected member's or subtask's history into display
 * lists, and opening the previewed file in its default app. Both history loaders request data from
 * the core and bump a per-list counter before awaiting, so only the newest request may update its
 * list. Failures are shown as notices, preview text or error messages.
 */
using System.Text.Json;
using CSharpMath.Rendering;
using Markdig;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.Web.WebView2.Core;
using Microsoft.Win32;
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using SkiaSharp;
using Windows.Graphics;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    private async void EditMessage(object sender, RoutedEventArgs e)
    {
        if (_active is null || (sender as FrameworkElement)?.DataContext is not UserItem item) return;
        var box = new TextBox { Text = item.Text, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 120, MaxHeight = 320 };
        AutomationProperties.SetName(box, "修改消息");
        var panel = new StackPanel { Spacing = 10, MinWidth = 440 };
        panel.Children.Add(box);
        panel.Children.Add(new TextBlock { Text = "从这里重新开始：这条消息之后的内容会留在原来的分支里，不会删除。", TextWrapping = TextWrapping.Wrap, FontSize = 12.5, Foreground = Theme.Brush(Root, "AtlasMuted") });
        var dialog = new ContentDialog { XamlRoot = Root.XamlRoot, Title = "编辑后重新发送", Content = panel, PrimaryButtonText = "发送", CloseButtonText = "取消", DefaultButton = ContentDialogButton.Primary, RequestedTheme = Root.ActualTheme };
        // The check runs only on edits, so the Send button is disabled only while the trimmed text
        // is empty.
        box.TextChanged += (_, _) => dialog.IsPrimaryButtonEnabled = box.Text.Trim().Length > 0;
        // Only the primary button resends, and the trimmed text is passed along.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            await Resend(_active, item, box.Text.Trim());
    }

    private async void ExportSlidesPdf(object sender, RoutedEventArgs e)
    {
        if (_web?.CoreWebView2 is not { } web || _previewPath is not { } path) return;
        try
        {
            // The suggested name is the preview's file name without its extension, so
            // "decks/q1.html" gives "q1". A null result ends the export silently.
            var save = await PickSavePathAsync(Path.GetFileNameWithoutExtension(path.Replace('/', '\\')), "PDF", ".pdf");
            if (save is null) return;
            var settings = web.Environment.CreatePrintSettings();
            settings.PageWidth = 40.0 / 3;  // 16:9 的幻灯片页面
            settings.PageHeight = 7.5;
            // Zero margins let the slide content fill the whole page.
            settings.MarginTop = settings.MarginBottom = settings.MarginLeft = settings.MarginRight = 0;
            settings.ShouldPrintBackgrounds = true;
            settings.ShouldPrintHeaderAndFooter = false;
            var info = PreviewInfo;
            // PrintToPdfAsync reports success as a bool, which picks between the saved-path
            // message and the failure message.
            info.Text = await web.PrintToPdfAsync(save, settings) ? $"已保存到 {save}" : "没有导出：生成 PDF 失败";
        }
        catch (Exception ex) { PreviewInfo.Text = $"没有导出：{ex.Message}"; }
    }

    private async Task LoadMemberItems()
    {
        if (_core is null || _active is not { } session || _member is not { } name) return;
        // Each call takes a new number before awaiting. A later call changes _memberLoad, which
        // makes this call's response stale.
        var load = ++_memberLoad;
        // The member's working state is read before the request. It decides which notice appears.
        var working = session.Team?.Members.FirstOrDefault(m => m.Name == name)?.Working == true;
        try
        {
            var id = _core.NextId();
            var result = (LocalResultMessage)await _core.RequestAsync(id, Client.AgentHistory(id, session.Id, name));
            // Drops the response if a newer load started or another member was selected meanwhile.
            if (load != _memberLoad || _member != name) return;
            // OfType drops entries that FromDisplay turns into null.
            var items = result.Result.GetProperty("items").EnumerateArray().Select(ChatItem.FromDisplay).OfType<ChatItem>().ToList();
            _memberItems.Clear();
            foreach (var item in items) _memberItems.Add(item);
            // An empty history gets a help notice. A non-empty history gets a trailing in-progress
            // notice only while the member is working.
            if (items.Count == 0) _memberItems.Add(new NoticeItem("它还没有做过事。给它发条消息，或者在任务板上给它派活。"));
            else if (working) _memberItems.Add(new NoticeItem("还在做"));
            if (MemberItems.Items.Count > 0) MemberItems.ScrollIntoView(MemberItems.Items[^1]);
        }
        catch (CoreException ex)
        {
            // A stale failure is ignored. For a working member, a failure is shown as "just
            // started" instead of the error text.
            if (load != _memberLoad) return;
            _memberItems.Clear();
            _memberItems.Add(new NoticeItem(working ? "刚开始，还没有内容。" : ex.Message));
        }
    }

    private async Task LoadSubtaskItems()
    {
        if (_core is null || _active is not { } session || _subtask is not { } row) return;
        var load = ++_subtaskLoad;
        try
        {
            var id = _core.NextId();
            var result = (LocalResultMessage)await _core.RequestAsync(id, Client.SubagentHistory(id, session.Id, row.ToolCallId, row.Index));
            // ReferenceEquals requires the very same row object that started the load.
            if (load != _subtaskLoad || !ReferenceEquals(_subtask, row)) return;
            var items = result.Result.GetProperty("items").EnumerateArray()
                .Select(ChatItem.FromDisplay).OfType<ChatItem>().ToList();
            _subtaskItems.Clear();
            foreach (var item in items) _subtaskItems.Add(item);
            var usage = result.Result.GetProperty("usage");
            long input = usage.GetProperty("input").GetInt64(), output = usage.GetProperty("output").GetInt64();
            double cost = usage.GetProperty("cost").GetDouble();
            // An active row shows in-progress text, and a finished empty one gets a notice. Token
            // usage is appended after " · " when any tokens were used, and the cost is added with
            // four decimals only if it is positive. For example, input 1200 and output 300 give
            // "1,200" and "300" under a comma-grouping culture.
            var stats = row.IsActive ? "还在做" : items.Count == 0 ? "这个子任务没有留下内容" : "";
            if (input + output > 0)
                stats = $"{(stats.Length > 0 ? stats + " · " : "")}用了 {input:N0} 输入、{output:N0} 输出 tokens{(cost > 0 ? $"，约 ${cost:0.0000}" : "")}";
            if (stats.Length > 0) _subtaskItems.Add(new NoticeItem(stats));
            // Only a running subtask scrolls to its newest entry.
            if (row.IsActive && SubtaskItems.Items.Count > 0) SubtaskItems.ScrollIntoView(SubtaskItems.Items[^1]);
        }
        catch (CoreException ex)
        {
            if (load != _subtaskLoad) return;
            _subtaskItems.Clear();
            _subtaskItems.Add(new NoticeItem(row.IsActive ? "刚开始，还没有内容。" : ex.Message));
        }
    }

    private async void OpenLocalFile()
    {
        if (_previewPath is null) return;
        try
        {
            var response = await FileRequest(new { action = "read", path = _previewPath });
            var path = ServerMessage.Str(response, "path");
            // A file reported missing ends quietly. Otherwise the path returned by the request is
            // launched, not the preview path.
            if (Bool(response, "missing")) return;
            var file = await Windows.Storage.StorageFile.GetFileFromPathAsync(path);
            await Windows.System.Launcher.LaunchFileAsync(file);
        }
        catch (Exception ex) { ShowError(ex.Message); }
    }
}
