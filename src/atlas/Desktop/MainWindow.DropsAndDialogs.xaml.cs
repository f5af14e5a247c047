using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Atlas.Desktop.Rendering;
using Client = Atlas.Protocol.Client;

namespace Atlas.Desktop;

/// <summary>Atlas's desktop window: the conversations and, for the one on screen, its messages, the requests
/// waiting to be answered and what the assistant asks of you.</summary>
public sealed partial class MainWindow : Window, IComponentConnector
{
    async void PickImagesAsync()
    {
        // With no conversation on screen there is nothing to attach to, so the picker never opens.
        if (_active is not { } active) return;
        var picker = new Microsoft.Windows.Storage.Pickers.FileOpenPicker(AppWindow.Id)
        { FileTypeFilter = { "*" } };
        foreach (var file in await picker.PickMultipleFilesAsync())
            Attach(active, Path.GetFileName(file.Path), () => ReadFile(file.Path));
    }

    // Files arrive on a drop as Windows storage items. A file joins the message as it is; a folder is handed
    // to the server by its path.
    async Task AttachDropped(SessionView view, Windows.ApplicationModel.DataTransfer.DataPackageView data)
    {
        // One failing item stops the rest of the drop; items attached before it stay attached.
        try
        {
            foreach (var item in await data.GetStorageItemsAsync())
            {
                if (item is Windows.Storage.StorageFile file)
                    Attach(view, file.Name, () => ReadFile(file.Path));
                else if (item is Windows.Storage.StorageFolder folder)
                    AttachWith(view, folder.Name, () => Local(new { type = "attach_folder", path = folder.Path }));
            }
        }
        catch (Exception exception) { ShowError(exception.Message); }
    }

    /// <summary>Ask in a dialog. The window stays as it is - the question steps over the whole shell.</summary>
    async Task<bool> Confirm(string title, string text, string ok)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = Root.XamlRoot,
            Title = title,
            Content = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = ok,
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Close,
            RequestedTheme = Root.ActualTheme,
        };
        // Anything but the primary button counts as no.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>Full access lets every action in the conversation run without asking, so it is confirmed first.</summary>
    async Task<bool> ConfirmFullAccessAsync()
    {
        var body = new StackPanel { Spacing = 10, MaxWidth = 460 };
        body.Children.Add(new TextBlock
        {
            Text = "这个对话里的所有操作都会直接执行，不再问你：改文件、删文件、运行任何命令、联网。",
            TextWrapping = TextWrapping.Wrap,
        });
        body.Children.Add(new TextBlock
        {
            Text = "只有绝不允许的命令（比如格式化磁盘）和受保护的文件（密钥、Atlas 自己的配置）仍会拦下。只在你信任这个任务、也有备份时打开；随时可以在这里切回别的模式。",
            TextWrapping = TextWrapping.Wrap,
            Foreground = Theme.Brush(Root, "AtlasMuted"),
        });
        var dialog = new ContentDialog
        {
            XamlRoot = Root.XamlRoot,
            Title = "打开完全访问？",
            Content = body,
            PrimaryButtonText = "打开完全访问",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Close,
            RequestedTheme = Root.ActualTheme,
        };
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    // ------- agent teams -------

    /// Form a team from a preset for the conversation on screen. The button stays off while the server builds it.
    async Task EnableTeamAsync(Button button, TeamPreset preset)
    {
        if (_active is not { } view) return;
        // Turning the button off while the request runs keeps a second click from sending it
        // again.
        button.IsEnabled = false;
        var members = await Rpc(view, id => Client.TeamForm(id, preset.Name));
        if (members is not null)
            view.Items.Add(new NoticeItem(
                $"已组队：{preset.Label}。告诉 Atlas 要做什么，它会把活分给成员。", false));
        button.IsEnabled = true;
    }
}
