/*
 * Builds the cards that show a session's pending questions and the composer's attachment chips,
 * and turns saved attachments into the text of an outgoing message. QuestionCard fills a body with
 * option buttons and a reply box, and AskFrame wraps that body in a shared header, body and footer
 * layout. Every reply goes through Answer, which sends a question response tagged with a fresh id
 * from _core. The picker, paste and drag-drop paths all end in AttachWith. AttachWith adds a
 * PendingFile, redraws the chips, awaits a save through Local, then records either Saved or Error.
 * CanSend and ComposeMessage later read those Saved values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Atlas.Desktop.Rendering;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Atlas.Protocol;

namespace Atlas.Desktop;

public sealed partial class MainWindow : Window
{
    /// Answers a question card with the text chosen or typed.
    Task Answer(Pending pending, RpcQuestion message, string answer)
    {
        // Hands the built response to the other Answer overload and returns a finished task, so
        // click and key handlers can await every answer path the same way; Skip sends an empty
        // string.
        Answer(pending, Client.QuestionResponse(_core!.NextId(), message.RequestId, answer));
        return Task.CompletedTask;
    }

    Grid QuestionCard(Pending pending, RpcQuestion message)
    {
        var raw = message.Question;
        // Options are used only when "options" is a JSON array; null entries become "" and are
        // then dropped with the other empty strings, so ["A", "", null, "B"] yields two buttons.
        var options = raw.TryGetProperty("options", out var opts) && opts.ValueKind == JsonValueKind.Array
            ? opts.EnumerateArray().Select(x => x.GetString() ?? "").Where(x => x.Length > 0).ToList()
            : [];
        var body = new StackPanel { Spacing = 10 };
        body.Children.Add(new TextBlock { Text = ServerMessage.Str(raw, "question"), TextWrapping = TextWrapping.Wrap, FontSize = 14.5, IsTextSelectionEnabled = true, Foreground = Tint("AtlasText") });

        // Remembers the first option button so focus can go to it instead of the text box.
        Button? first = null;
        if (options.Count > 0)
        {
            var choices = new StackPanel { Spacing = 6 };
            foreach (var option in options)
            {
                var button = new Button
                {
                    Style = (Style)Application.Current.Resources["OutlineButton"],
                    Content = new TextBlock { Text = option, TextWrapping = TextWrapping.Wrap },
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    CornerRadius = new CornerRadius(10),
                    Padding = new Thickness(12, 8, 12, 8)
                };
                // Each handler captures its own option string from the foreach variable, so every
                // button answers with its own text.
                button.Click += async (_, _) => await Answer(pending, message, option);
                choices.Children.Add(button);
                first ??= button;
            }
            body.Children.Add(choices);
        }

        var own = new TextBox { PlaceholderText = options.Count > 0 ? "或者用你自己的话回答（Enter 发送）" : "你的回答（Enter 发送）", TextWrapping = TextWrapping.Wrap, MaxHeight = 110 };
        body.Children.Add(own);

        var skip = CardAction("跳过", "OutlineButton");
        skip.Click += async (_, _) => await Answer(pending, message, "");
        var send = CardAction("回答", "PrimaryButton");
        send.IsEnabled = false;
        // Send stays disabled until the box holds non-whitespace text, so "   " cannot be sent as
        // an answer.
        own.TextChanged += (_, _) => send.IsEnabled = own.Text.Trim().Length > 0;
        send.Click += async (_, _) => await Answer(pending, message, own.Text.Trim());
        own.KeyDown += async (_, e) =>
        {
            // The IsEnabled check repeats the whitespace rule for Enter; Handled is set before the
            // await so the key is not processed further by the box.
            if (e.Key != Windows.System.VirtualKey.Enter || string.IsNullOrEmpty(own.Text) || send.IsEnabled == false) return;
            e.Handled = true;
            await Answer(pending, message, own.Text.Trim());
        };

        // No reason line and no extra footer link for questions, only Skip and Answer.
        var root = AskFrame("\uE897", "Atlas 想问你", "", pending, body, null, [skip, send]);
        // Focus goes to the first option when there is one, else to the reply box, but only if the
        // user is not already typing in the main input.
        if (first is null) FocusUnlessTyping(own);
        else FocusUnlessTyping(first);
        return root;
    }

    /// <summary>
    /// Lays the card out in three auto rows: a header (icon, titles, optional badge), the caller's
    /// body, and a footer with an optional extra button on the left and the actions on the right.
    /// </summary>
    Grid AskFrame(string glyph, string title, string reason, Pending pending, UIElement body, Button? extra, List<Button> actions)
    {
        var root = new Grid { RowSpacing = 12 };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var header = new Grid { ColumnSpacing = 12 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var icon = new Border
        {
            Width = 32, Height = 32, CornerRadius = new CornerRadius(10), Background = Tint("AtlasAccentSoft"),
            VerticalAlignment = VerticalAlignment.Top,
            Child = new FontIcon { Glyph = glyph, FontSize = 15, Foreground = Tint("AtlasAccent") }
        };
        header.Children.Add(icon);
        var titles = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        titles.Children.Add(new TextBlock { Text = title, FontSize = 15, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, Foreground = Tint("AtlasText"), TextWrapping = TextWrapping.Wrap });
        if (reason.Length > 0) titles.Children.Add(Small(reason, "AtlasMuted"));
        Grid.SetColumn(titles, 1);
        header.Children.Add(titles);
        // Counts asks in _asks for the same session minus one for this card; three asks for the
        // session show a badge of 2, and a single ask shows none.
        var more = _asks.Count(other => other.Session == pending.Session) - 1;
        if (more > 0)
        {
            var badge = new Border
            {
                Background = Tint("AtlasHover"), CornerRadius = new CornerRadius(10), Padding = new Thickness(8, 2, 8, 3),
                VerticalAlignment = VerticalAlignment.Top,
                Child = new TextBlock { Text = $"还有 {more} 个", FontSize = 12, Foreground = Tint("AtlasMuted") }
            };
            Grid.SetColumn(badge, 2);
            header.Children.Add(badge);
        }
        root.Children.Add(header);

        // The cast requires the body to be a FrameworkElement, since Grid.SetRow only accepts one.
        Grid.SetRow((FrameworkElement)body, 1);
        root.Children.Add(body);

        var footer = new Grid { ColumnSpacing = 8 };
        footer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        // The extra button takes the default column 0, the star column, so it sits left while the
        // actions stay in the auto column 1.
        if (extra is not null) footer.Children.Add(extra);
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Right };
        foreach (var button in actions) buttons.Children.Add(button);
        footer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(buttons, 1);
        footer.Children.Add(buttons);
        Grid.SetRow(footer, 2);
        root.Children.Add(footer);
        return root;
    }

    /// <summary>
    /// Leaves focus alone when the main Input has focus and holds text, so a card that arrives
    /// mid-typing does not steal keystrokes. Otherwise focus waits for Loaded, because the new
    /// control is not yet in the visual tree.
    /// </summary>
    void FocusUnlessTyping(Control control)
    {
        if (FocusManager.GetFocusedElement(Root.XamlRoot) == Input && Input.Text.Length > 0) return;
        control.Loaded += (_, _) => control.Focus(FocusState.Programmatic);
    }

    static Button CardAction(string text, string style) => new()
    {
        Style = (Style)Application.Current.Resources[style],
        Content = text,
        CornerRadius = new CornerRadius(17),
        Padding = new Thickness(16, 6, 16, 7),
        MinWidth = 72
    };

    /// <summary>
    /// The negative left margin cancels the 8-pixel left padding so the link text lines up with the
    /// card's left edge.
    /// </summary>
    Button AskLink(string text) => new()
    {
        Style = (Style)Application.Current.Resources["GhostButton"],
        Content = new TextBlock { Text = text, FontSize = 13, Foreground = Tint("AtlasMuted") },
        Padding = new Thickness(8, 5, 8, 6),
        Margin = new Thickness(-8, 0, 0, 0),
        VerticalAlignment = VerticalAlignment.Center
    };

    /// <summary>
    /// padded chooses between inner spacing for text content and none for a child that fills the
    /// frame.
    /// </summary>
    Border CodeFrame(UIElement child, bool padded) => new()
    {
        Background = Tint("AtlasCode"),
        BorderBrush = Tint("AtlasBorder"),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(10),
        Padding = padded ? new Thickness(12, 9, 12, 9) : new Thickness(0),
        Child = child
    };

    TextBlock Small(string text, string brush, bool selectable = false) => new()
    {
        Text = text, FontSize = 13, TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = selectable, Foreground = Tint(brush)
    };
    static FontFamily Mono => (FontFamily)Application.Current.Resources["AtlasMono"];
    /// <summary>
    /// Brushes are resolved through Theme against Root, so card colours follow the window's current
    /// theme resources.
    /// </summary>
    Brush Tint(string key) => Theme.Brush(Root, key);

    /// <summary>
    /// Unknown tool names fall back to the default glyph in the last arm.
    /// </summary>
    static string ToolGlyph(string tool) => tool switch
    {
        "bash" or "powershell" or "experiment_run" or "latex_build" => "\uE756",
        "edit" or "write" or "notebook_edit" => "\uE70F",
        "team_merge" => "\uE8AB",
        "web_fetch" => "\uE774",
        _ => "\uE72E"
    };

    /// <summary>
    /// Tools without their own wording get a generic question built from ToolLabels.For.
    /// </summary>
    static string AskTitle(string tool) => tool switch
    {
        "bash" or "powershell" => "允许运行这个命令吗？",
        "write" => "允许写入这个文件吗？",
        "edit" => "允许修改这个文件吗？",
        "team_merge" => "把成员的改动合并到你的文件夹吗？",
        _ => $"允许使用“{ToolLabels.For(tool)}”吗？"
    };

    /// <summary>
    /// The transparent background lets the whole conversation area receive drag events over empty
    /// space. Passing true registers the handlers for events already handled by child elements.
    /// </summary>
    void InitAttachments()
    {
        Conversation.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
        Conversation.AllowDrop = true;
        Conversation.AddHandler(UIElement.DragOverEvent, new DragEventHandler(FilesDraggedOver), true);
        Conversation.AddHandler(UIElement.DropEvent, new DragEventHandler(FilesDropped), true);
    }

    /// <summary>
    /// A message may go out with text or at least one saved attachment, but never while any
    /// attachment lacks Saved; that covers uploads still running and failed ones, which keep Saved
    /// null and set Error.
    /// </summary>
    bool CanSend(SessionView view) => (Input.Text.Trim().Length > 0 || view.Attachments.Any(file => file.Saved is not null))
        && !view.Attachments.Any(file => file.Saved is null);

    /// <summary>
    /// For a local-only session, only local models are offered, plus the session's current model so
    /// it stays selectable.
    /// </summary>
    List<ModelChoice> ComposerModels() => [.. _models.Where(model => _active?.LocalOnly != true || model.Local || model.Ref == _active.Model)];

    async Task<(string, JsonElement?)> ComposeMessage(SessionView view, string text)
    {
        // Only attachments that finished saving are described; images are counted, while folders
        // and files become bracketed path tags.
        var attachments = view.Attachments.Where(file => file.Saved is not null).ToArray();

        var images = 0;
        var folders = new List<string>();
        var files = new List<string>();
        foreach (var file in attachments)
        {
            if (IsImage(file)) images++;
            else if (file.Saved!.Value.TryGetProperty("folder", out _)) folders.Add($"[要读取的文件夹：{file.Saved.Value.GetProperty("path")}]");
            else files.Add($"[附件：{file.Saved.Value.GetProperty("path")}]");
        }

        // A message with only images gets a stock line, e.g. two images give "请看这 2 张图片。".
        if (text.Length == 0 && files.Count == 0 && folders.Count == 0)
            return ($"请看这 {images} 张图片。", null);

        // The first entry is "" when there are no files; the Where in the join drops it. For
        // example, one file plus the text "hi" gives the file sentence, a space, the file tag, a
        // blank line, then "hi".
        var prefix = new List<string> { files.Count == 0 ? "" : files.Count == 1 ? "请先阅读这份附件。" : $"请先阅读这 {files.Count} 份附件。" };
        if (folders.Count == 1) prefix.Add("它已经在你的学习文件夹里了，用文件工具读它。");
        else if (folders.Count > 1) prefix.Add($"它们都在你的学习文件夹里，用文件工具读它们。{string.Concat(folders.Select(folder => "\n" + folder))}");
        if (images == 1) prefix.Add("图片也一起看。");
        else if (images > 1) prefix.Add($"也请看这 {images} 张图片。");
        prefix.AddRange(files);
        if (folders.Count == 1) prefix.Add(folders[0]);
        var question = string.Join(' ', prefix.Where(item => item.Length > 0));
        return (text.Length == 0 ? question : $"{question}\n\n{text}", null);
    }

    async void AttachClicked(object sender, RoutedEventArgs e)
    {
        if (_active is not { } view) return;
        var picker = new Windows.Storage.Pickers.FileOpenPicker { SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.Desktop };
        picker.FileTypeFilter.Add("*");
        // A desktop WinUI window must hand its handle to the picker before it can be shown.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(this));
        var file = await picker.PickSingleFileAsync();
        if (file is null) return;
        // The path is copied out so the read delegate does not hold the StorageFile.
        var path = file.Path;
        await Attach(view, file.Name, () => ReadFile(path));
    }

    void InputPaste(object? sender, TextControlPasteEventArgs e)
    {
        var view = _active;
        if (view is null) return;
        var clipboard = Windows.ApplicationModel.DataTransfer.Clipboard.GetContent();
        // Storage items take priority. A bitmap is attached only when the clipboard has no text,
        // so copied text that also carries an image still pastes as text. Handled is set before
        // the fire-and-forget attach so the default paste does not run.
        if (clipboard.Contains(Windows.ApplicationModel.DataTransfer.StandardDataFormats.StorageItems))
        {
            e.Handled = true;
            _ = AttachItems(view, clipboard);
        }
        else if (clipboard.Contains(Windows.ApplicationModel.DataTransfer.StandardDataFormats.Bitmap)
            && !clipboard.Contains(Windows.ApplicationModel.DataTransfer.StandardDataFormats.Text))
        {
            e.Handled = true;
            _ = Attach(view, "粘贴的图片.png", () => PastedPicture(clipboard));
        }
    }

    void FilesDraggedOver(object sender, DragEventArgs e)
    {
        if (_active is null || !e.DataView.Contains(Windows.ApplicationModel.DataTransfer.StandardDataFormats.StorageItems)) return;
        // Copy is offered only with an active session and dragged storage items; otherwise the
        // drop is not accepted.
        e.AcceptedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy;
        e.DragUIOverride.Caption = "附加到这条消息";
    }

    async void FilesDropped(object sender, DragEventArgs e)
    {
        if (_active is not { } view || !e.DataView.Contains(Windows.ApplicationModel.DataTransfer.StandardDataFormats.StorageItems)) return;
        // The deferral keeps the drag data readable while the items are attached asynchronously.
        var deferral = e.GetDeferral();
        try { await AttachItems(view, e.DataView); }
        finally { deferral.Complete(); }
    }

    async Task AttachItems(SessionView view, Windows.ApplicationModel.DataTransfer.DataPackageView data)
    {
        var items = await data.GetStorageItemsAsync();
        foreach (var item in items)
        {
            var path = item.Path;
            // Files are read as bytes. Other items go to Local as attach_folder together with the
            // paths and image flags of attachments already saved. Items are awaited one by one, so
            // chips appear in the dropped order.
            if (item is Windows.Storage.StorageFile)
                await Attach(view, item.Name, () => ReadFile(path));
            else
                await AttachWith(view, item.Name, () => Local(new
                {
                    op = "attach_folder", path,
                    attachments = view.Attachments.Where(file => file.Saved is not null).Select(file => (object)new { path = file.Saved!.Value.GetProperty("path").GetString()!, image = IsImage(file) }),
                }));
        }
    }

    static async Task<byte[]> ReadFile(string path)
    {
        // The size is checked before reading, so an oversized file throws here and AttachWith
        // shows the message on its chip.
        if (new FileInfo(path).Length > MaxAttachment) throw new InvalidOperationException("文件太大了（最多 20 MB）");
        return await File.ReadAllBytesAsync(path);
    }

    static async Task<byte[]> PastedPicture(Windows.ApplicationModel.DataTransfer.DataPackageView clipboard)
    {
        var stream = await clipboard.GetBitmapAsync();
        using var open = await stream.OpenReadAsync();
        if (open.Size > MaxAttachment) throw new InvalidOperationException("图片太大了（最多 20 MB）");
        // The buffer matches the reported stream size, and ReadExactlyAsync fills all of it.
        var bytes = new byte[open.Size];
        await open.AsStream().ReadExactlyAsync(bytes);
        return bytes;
    }

    /// <summary>
    /// Wraps raw bytes as a base64 "attach" request to Local; whatever JSON Local returns becomes
    /// the chip's Saved value.
    /// </summary>
    Task Attach(SessionView view, string name, Func<Task<byte[]>> read) =>
        AttachWith(view, name, async () =>
        {
            var bytes = await read();
            return await Local(new { op = "attach", name, bytes = Convert.ToBase64String(bytes), image = true });
        });

    async Task AttachWith(SessionView view, string name, Func<Task<JsonElement>> save)
    {
        // The chip is added and drawn before the save starts so progress is visible; any exception
        // becomes the chip's Error instead of escaping the handler.
        var file = new PendingFile(name);
        view.Attachments.Add(file);
        SyncAttachments();
        try { file.Saved = await save(); }
        catch (Exception e) { file.Error = e.Message; }
        SyncAttachments();
    }

    void SyncAttachments()
    {
        // Chips are rebuilt from scratch from the active session, which may differ from the
        // session the attachment was added to; the strip is collapsed when the list is empty.
        Chips.Children.Clear();
        var files = _active?.Attachments ?? new List<PendingFile>();
        ChipsScroll.Visibility = files.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        foreach (var file in files) Chips.Children.Add(Chip(file));
        // _blindShown records whether the warning chip is present: the current model cannot see
        // images and at least one saved attachment is an image.
        _blindShown = _active is not null && BlindImages(_active);
        if (_blindShown) Chips.Children.Add(BlindWarning(_active!));
    }

    /// <summary>
    /// A model missing from _models counts as unable to see images.
    /// </summary>
    bool SeesImages(SessionView view) => _models.Any(model => model.Ref == view.Model && model.Images);
    bool BlindImages(SessionView view) => !SeesImages(view) && view.Attachments.Any(IsImage);
    /// <summary>
    /// Folders are never images. Otherwise the mere presence of an "image" property, whatever its
    /// value, or an image extension on the saved path (case-insensitive, e.g. "A.JPEG") marks the
    /// attachment as an image.
    /// </summary>
    static bool IsImage(PendingFile file) => file.Saved is { } saved
        && !saved.TryGetProperty("folder", out _)
        && (saved.TryGetProperty("image", out _) || System.Text.RegularExpressions.Regex.IsMatch(ServerMessage.Str(saved, "path"), @"\.(png|jpe?g|gif|webp|bmp|tiff?|heic)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase));

    Button BlindWarning(SessionView view)
    {
        // Falls back to the raw model reference when no listed model matches.
        var model = _models.FirstOrDefault(model => model.Ref == view.Model)?.Name ?? view.Model;
        var text = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        text.Children.Add(new FontIcon { Glyph = "\uE7BA", FontSize = 12, Foreground = Theme.Brush(Root, "AtlasWarn"), VerticalAlignment = VerticalAlignment.Center });
        text.Children.Add(new TextBlock { Text = $"{model} 不能看图片，图片不会发给它。点这里打开“能看图片”，或换一个能看图的模型", FontSize = 12.5, Foreground = Theme.Brush(Root, "AtlasWarn"), VerticalAlignment = VerticalAlignment.Center });
        var warning = new Button { Style = (Style)Application.Current.Resources["GhostButton"], Content = text, Background = Theme.Brush(Root, "AtlasWarnSoft"), CornerRadius = new CornerRadius(12), Padding = new Thickness(10, 3, 10, 3) };
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(warning, $"{model} 不能看图片，打开模型设置");
        // Clicking the warning opens the models page of settings.
        warning.Click += (_, _) => ShowSettings("models");
        return warning;
    }
}
