/*
 * Handles several main-window actions: confirming and sending team disbanding or member removal,
 * hosting a locked-down WebView2 page preview, and opening coding or research sessions from a
 * picked folder. Each async step re-checks shared window state (`_active`, `_previewSeq`, `_web`)
 * after awaiting, because another action may have replaced it meanwhile. The small types after the
 * window hold upload state, a shared chat-bubble width that raises change notifications, history
 * rows, and the mapping from chat items to templates.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Desktop.Rendering;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Microsoft.Windows.Storage.Pickers;

namespace Atlas.Desktop;

public sealed partial class MainWindow : Window
{
    /// <summary>
    /// C# structs default to sequential layout, so the field order and types here set the memory
    /// layout, and reordering them changes it.
    /// </summary>
    struct FlashInfo
    {
        public uint cbSize;
        public nint hwnd;
        public uint dwFlags;
        public uint uCount;
        public uint dwTimeout;
    }

    /// Without a name the whole team is disbanded; with one, only that member leaves.
    async Task ManageTeam(string? name)
    {
        if (_active is not { Team: { } team })
            return;
        // Captured so the RPC and the notice go to the view that was active when the dialog
        // opened, even if `_active` changes during the awaits.
        var view = _active;

        // A name that matches nobody leaves the list empty and the method returns; a duplicated
        // name selects every member carrying it.
        var members = name == null ? team.Members : team.Members.Where(member => member.Name == name).ToList();
        if (members.Count == 0)
            return;

        // A member with no `Copy`, or with an empty `Pending` array, counts as merged.
        var unmerged = members.Where(member => member.Copy?.Pending is { Length: > 0 }).ToList();
        var list = new StackPanel { Spacing = 10, MaxWidth = 460 };
        list.Children.Add(new TextBlock
        {
            Text = name == null
                ? $"所有成员（{string.Join("、", members.Select(member => member.Name))}）都会离开，任务板清空。团队的消息和每个成员的对话记录都会保留，之后可以重新组队。"
                : $"{name} 正在做的事会停下，它手上没做完的任务回到任务板，等负责人重新分配。它的对话记录会保留。",
            TextWrapping = TextWrapping.Wrap
        });
        if (unmerged.Count > 0)
            list.Children.Add(new TextBlock
            {
                Text = string.Join(
                    "、",
                    unmerged.Select(member => $"{member.Name} 的独立副本里还有 {member.Copy!.Pending.Length} 个文件没合并")
                ) + "。可以先合并到文件夹；或者保留副本再移除，副本和它的分支会留在磁盘上，不会删除。",
                TextWrapping = TextWrapping.Wrap,
                Foreground = Theme.Brush(Root, "AtlasWarn")
            });

        var dialog = new ContentDialog
        {
            XamlRoot = Root.XamlRoot,
            Title = name == null ? "解散团队？" : $"把 {name} 移出团队？",
            Content = list,
            PrimaryButtonText = unmerged.Count > 0 ? "保留副本并移除" : name == null ? "解散" : "移出",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Close,
            RequestedTheme = Root.ActualTheme
        };
        // The merge-first button appears only when removing a single member that has exactly one
        // unmerged copy, so `MergeMember(name)` has exactly one target.
        if (unmerged.Count == 1 && name != null)
            dialog.SecondaryButtonText = "先合并";

        var result = await dialog.ShowAsync();
        if (result == ContentDialogResult.Secondary)
        {
            // Merge one copy, then let them look at the dialog again rather than guess.
            await MergeMember(name);
            return;
        }
        if (result != ContentDialogResult.Primary)
            return;

        // The member's panel is closed before the removal request, so it does not stay open for a
        // member being removed.
        if (name != null && _member == name)
            OpenMember(null);
        // The notice is added only when `Rpc` returns non-null; the payload is `stop_team` for
        // disbanding and `remove_member` for one member.
        if (await Rpc(view, _ => name == null ? (object)new { stop_team = true } : new { remove_member = name }) != null)
            view.Items.Add(new NoticeItem(name == null ? "团队已解散。" : $"已把 {name} 移出团队。", false));
    }

    async Task ShowPage(string url, int seq)
    {
        // Any earlier preview is torn down first, so at most one WebView2 is tracked in `_web`.
        CloseWeb();
        var web = new WebView2();
        _web = web;
        _pageUrl = url;
        OpenInBrowser.Visibility = Visibility.Visible;
        PreviewHost.Children.Add(web);

        try
        {
            await web.EnsureCoreWebView2Async();
        }
        catch (Exception error)
        {
            Log.Write("web view failed: " + error.Message);
            // If a newer preview started during initialisation, `PreviewHost` now belongs to it,
            // so it must not be cleared here.
            if (seq != _previewSeq)
                return;
            PreviewHost.Children.Clear();
            _web = null;
            PreviewNote("这台电脑缺少 Microsoft Edge WebView2 运行时，不能在这里显示网页。可以用右上角的按钮在浏览器里打开。");
            return;
        }
        // Both checks are needed: the sequence number catches a newer request, and the identity
        // check catches `_web` being replaced or closed.
        if (seq != _previewSeq || _web != web)
            return;

        var core = web.CoreWebView2;
        var settings = core.Settings;
        settings.AreHostObjectsAllowed = false;
        settings.IsWebMessageEnabled = false;
        settings.AreDevToolsEnabled = false;
        settings.AreDefaultContextMenusEnabled = false;
        settings.IsStatusBarEnabled = false;
        settings.IsGeneralAutofillEnabled = false;
        settings.IsPasswordAutosaveEnabled = false;
        core.Profile.PreferredColorScheme = ColorScheme;

        var previews = new Uri(url).GetLeftPart(UriPartial.Authority) + "/preview/";
        core.NavigationStarting += (_, e) =>
        {
            if (e.Uri.StartsWith(previews, StringComparison.OrdinalIgnoreCase))
                return;
            // Other navigations are always cancelled, and only user-initiated ones are handed to
            // `Browse`.
            e.Cancel = true;
            if (e.IsUserInitiated)
                Browse(e.Uri);
        };
        core.NewWindowRequested += (_, e) =>
        {
            // The page can never open a new window; user-initiated requests go to `Browse`
            // instead.
            e.Handled = true;
            if (e.IsUserInitiated)
                Browse(e.Uri);
        };
        core.PermissionRequested += (_, e) => e.State = CoreWebView2PermissionState.Deny;
        core.DownloadStarting += (_, e) => e.Cancel = true;
        core.Navigate(url);
    }

    async void StartInFolder(object sender, RoutedEventArgs e)
    {
        var folder = await new FolderPicker(AppWindow.Id).PickSingleFolderAsync();
        // The picker returns null when cancelled, and then no session is opened.
        if (folder == null)
            return;
        await OpenSession(folder.Path, null, null, null, "coding");
    }

    async void StartResearch(object sender, RoutedEventArgs e)
    {
        var folder = await new FolderPicker(AppWindow.Id).PickSingleFolderAsync();
        if (folder == null)
            return;
        try
        {
            var result = await Local(new { op = "init_research", path = folder.Path });
            var path = Atlas.Desktop.Settings.Ui.Str(result, "path");
            // Uses the path returned by `init_research`, falling back to the picked folder when it
            // is missing or empty.
            await OpenSession(path is { Length: > 0 } ? path : folder.Path, null, null, null, "research");
        }
        catch (Exception error)
        {
            // Failures from either `Local` or `OpenSession` end up here.
            ShowError(error.Message);
        }
    }
}

/// <summary>
/// Tracks one upload: in progress until either a saved result or an error is recorded.
/// </summary>
public sealed class PendingFile
{
    public PendingFile(string name)
    {
        Name = name;
    }

    public string Name { get; }
    public System.Text.Json.JsonElement? Saved { get; set; }
    public string? Error { get; set; }
    /// <summary>
    /// When both `Saved` and `Error` are set, the file is still reported as not uploading.
    /// </summary>
    public bool Uploading => !Saved.HasValue && Error == null;
}

public sealed class ChatColumn : INotifyPropertyChanged
{
    double _bubble = 620;

    /// <summary>
    /// One shared instance, so every binding sees the same bubble width.
    /// </summary>
    public static ChatColumn Current { get; } = new();

    public double Bubble
    {
        get => _bubble;
        set
        {
            // Changes smaller than one pixel are dropped, which avoids notifying for tiny resize
            // jitter.
            if (Math.Abs(_bubble - value) < 1)
                return;
            _bubble = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Bubble)));
        }
    }

    /// <summary>
    /// Example: an area of 1000, not wide, gives 680, clamped up to 800; when wide it gives 900,
    /// clamped up to 1080.
    /// </summary>
    public static double Width(double area, bool wide)
    {
        if (!wide)
            return Math.Clamp(area * 0.68, 800, 1180);
        return Math.Clamp(area * 0.9, 1080, 1760);
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}

public sealed record HistoryEntry(string Path, string Cwd, string Title, string When, DateTimeOffset UpdatedAt);

public sealed class ChatTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// These are declared non-null, so each template must be assigned before any selection happens.
    /// </summary>
    public DataTemplate User { get; set; } = null!;
    public DataTemplate Assistant { get; set; } = null!;
    public DataTemplate Tool { get; set; } = null!;
    public DataTemplate Notice { get; set; } = null!;

    protected override DataTemplate SelectTemplateCore(object item)
    {
        // Any other item, including null, falls back to the notice template.
        return item switch
        {
            UserItem => User,
            AssistantItem => Assistant,
            ToolItem => Tool,
            _ => Notice
        };
    }

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        // The container is ignored, so both overloads pick templates the same way.
        return SelectTemplateCore(item);
    }
}
