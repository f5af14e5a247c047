using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Atlas.Desktop;
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : Grid
{
    private StackPanel Providers()
    {
        var root = Page("模型连接", "连接模型服务商，并确认可用模型。");
        var status = new TextBlock { FontSize = 12, Foreground = _ui.B("AtlasMuted") };
        // A missing "models" property or a JSON null both give an empty list, so the box is left
        // empty.
        IReadOnlyList<ModelChoice> models = _models.TryGetProperty("models", out var list)
            ? list.Deserialize<List<ModelChoice>>() ?? new List<ModelChoice>()
            : new List<ModelChoice>();

        foreach (var p in Arr(_cfg, "providers"))
        {
            // Copied into a local so each card's handlers capture their own provider element.
            var provider = p;
            var refresh = new Button { Content = "刷新模型" };
            refresh.Click += async (_, _) => await _ui.Busy(refresh, "正在读取…", status, async () =>
            {
                var body = await _local.Invoke(new { action = "refresh_provider", id = Ui.Str(provider, "id") });
                // A non-empty "error" in the reply is thrown so that Busy reports it on the status
                // line instead of the success message.
                if (Ui.Str(body, "error") is { Length: > 0 } error) throw new InvalidOperationException(error);
                // The message is stored in _flash rather than shown on status, because Reload
                // rebuilds the page and discards this TextBlock.
                _flash = $"共 {Ui.Raw(body, "total")} 个模型，新增 {Ui.Raw(body, "added")} 个。";
                Reload();
            });
            var edit = new Button { Content = "修改" };
            edit.Click += async (_, _) => await Wizard(provider);
            var delete = new Button { Content = "删除" };
            delete.Click += async (_, _) =>
            {
                if (!await _ui.Confirm("删除这个服务商？", $"删除 {Ui.Str(provider, "label")} 的 key 和模型配置。", "删除")) return;
                try
                {
                    var body = await _local.Invoke(new { action = "remove_provider", id = Ui.Str(provider, "id") });
                    // A note from the server is kept in _flash for the same reason; without one,
                    // nothing is shown after the reload.
                    if (Ui.Str(body, "note") is { Length: > 0 } note) _flash = note;
                    Reload();
                }
                catch (Exception ex) { _ui.Say(status, ex.Message, false); }
            };

            var type = new TextBlock { Text = Ui.Str(provider, "provider_type"), FontSize = 12,
                Foreground = _ui.B("AtlasMuted"), VerticalAlignment = VerticalAlignment.Center };
            var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { refresh, edit, delete } };
            Grid.SetColumn(type, 1);
            Grid.SetColumn(actions, 2);

            root.Children.Add(new Border
            {
                Padding = new Thickness(16), Margin = new Thickness(0, 0, 0, 10),
                Background = _ui.B("AtlasGroupBg"), CornerRadius = new CornerRadius(10),
                Child = new StackPanel
                {
                    Children =
                    {
                        new Grid
                        {
                            ColumnDefinitions =
                            {
                                new ColumnDefinition { Width = GridLength.Auto },
                                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                new ColumnDefinition { Width = GridLength.Auto },
                            },
                            ColumnSpacing = 12,
                            Children =
                            {
                                new TextBlock { Text = Ui.Str(provider, "label"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                                    Foreground = _ui.B("AtlasText"), VerticalAlignment = VerticalAlignment.Center },
                                type,
                                actions,
                            },
                        },
                        new TextBlock { Text = Ui.Str(provider, "base_url"), FontSize = 12, Foreground = _ui.B("AtlasMuted"), Margin = new Thickness(0, 6, 0, 0) },
                        new TextBlock { Text = Ui.Str(provider, "api_key_preview"), FontSize = 12, Foreground = _ui.B("AtlasMuted"), Margin = new Thickness(0, 2, 0, 0) },
                    },
                },
            });
        }

        var add = new Button { Content = "添加模型服务商", Margin = new Thickness(0, 8, 0, 0), Padding = new Thickness(16, 7, 16, 7) };
        add.Click += async (_, _) => await Wizard(null);
        root.Children.Add(add);

        var current = Ui.Str(_cfg, "model");
        var box = new ComboBox { Width = 520, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 4, 0, 10) };
        // Items are added in the same order as models, so a box index can be used straight as an
        // index into models when the selection changes.
        foreach (var label in models.Select(m => (m.Ref, m.Name)).Select(t => t.Item2)) box.Items.Add(label);
        // FindIndex gives -1 when the configured model is not in the list, which leaves the box
        // with no selection; the handler below returns early on any negative index.
        box.SelectedIndex = models.ToList().FindIndex(m => m.Ref == current);
        box.SelectionChanged += async (_, _) =>
        {
            if (box.SelectedIndex < 0) return;
            try
            {
                // Setting SelectedIndex above also raises SelectionChanged once the handler is
                // attached, but that assignment comes before this subscription, so building the
                // page does not send set_default_model.
                var body = await _local.Invoke(new { action = "set_default_model", model = models[box.SelectedIndex].Ref });
                _ui.Say(status, Ui.Str(body, "note") is { Length: > 0 } note ? note : "已设为默认模型，新对话会用它。", true);
            }
            catch (Exception ex) { _ui.Say(status, ex.Message, false); }
        };
        root.Children.Add(new TextBlock { Text = "默认模型", FontSize = 12, Foreground = _ui.B("AtlasMuted"), Margin = new Thickness(0, 16, 0, 0) });
        root.Children.Add(box);
        root.Children.Add(status);
        return root;
    }

    private StackPanel MemoriesSection()
    {
        var root = Page("长期记忆", "决定 Atlas 以后记得什么。");

        var profile = new TextBox
        {
            Text = Ui.Str(_profile, "body") ?? "",
            AcceptsReturn = true, TextWrapping = TextWrapping.Wrap,
            PlaceholderText = "还记录什么偏好、背景和长期信息 Atlas 应该将其作为记忆？",
            MinHeight = 220,
        };
        var count = new TextBlock { FontSize = 11 };
        // Without a readable integer "limit", the limit is 0, so any non-empty text counts as over
        // the limit and saving is disabled.
        int limit = _profile.TryGetProperty("limit", out var l) && l.TryGetInt32(out var n) ? n : 0;
        var save = new Button { Content = "保存" };
        var status = new TextBlock { FontSize = 12, Foreground = _ui.B("AtlasMuted") };
        void Refresh()
        {
            // The count is in UTF-16 code units, so characters outside the BMP count as two.
            bool over = profile.Text.Length > limit;
            count.Text = $"{profile.Text.Length} / {limit} 字";
            count.Foreground = _ui.B(over ? "AtlasDanger" : "AtlasMuted");
            save.IsEnabled = !over;
        }
        profile.TextChanged += (_, _) => Refresh();
        save.Click += async (_, _) => await _ui.Busy(save, "正在保存…", status, async () =>
        {
            await _local.Invoke(new { action = "save_profile", text = profile.Text });
            _ui.Say(status, "已保存。", true);
        });
        // Run once before any typing, so the counter and the Save button match the loaded text.
        Refresh();

        root.Children.Add(new Border
        {
            Padding = new Thickness(16), Margin = new Thickness(0, 0, 0, 12),
            Background = _ui.B("AtlasGroupBg"), CornerRadius = new CornerRadius(10),
            Child = new StackPanel
            {
                Children =
                {
                    profile,
                    new StackPanel
                    {
                        Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right,
                        Spacing = 8, Margin = new Thickness(0, 8, 0, 0),
                        Children = { count, save, status },
                    },
                },
            },
        });

        var add = new Button { Content = "添加记忆", Margin = new Thickness(0, 0, 0, 8) };
        add.Click += async (_, _) => await EditFact(null);
        root.Children.Add(add);

        foreach (var f in Arr(_memories, "facts"))
        {
            // Copied per iteration so each row's edit and delete handlers capture their own fact.
            var fact = f;
            var name = Ui.Str(fact, "name");
            var edit = new Button { Content = "编辑" };
            edit.Click += async (_, _) => await EditFact(fact);
            var delete = new Button { Content = "删除" };
            // DeleteFact is async void, so its exceptions are not caught by this handler.
            delete.Click += (_, _) => DeleteFact(name);
            var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { edit, delete } };
            Grid.SetColumn(actions, 1);

            root.Children.Add(new Border
            {
                Padding = new Thickness(16), Margin = new Thickness(0, 0, 0, 10),
                Background = _ui.B("AtlasGroupBg"), CornerRadius = new CornerRadius(10),
                Child = new Grid
                {
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = GridLength.Auto } },
                    ColumnSpacing = 12,
                    Children =
                    {
                        new StackPanel
                        {
                            Children =
                            {
                                new TextBlock { Text = name, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, Foreground = _ui.B("AtlasText") },
                                new TextBlock { Text = $"{Ui.Str(fact, "description")}（{Ui.Str(fact, "type")}）", FontSize = 12,
                                    Foreground = _ui.B("AtlasMuted"), Margin = new Thickness(0, 2, 0, 0), TextWrapping = TextWrapping.Wrap },
                            },
                        },
                        actions,
                    },
                },
            });
        }
        return root;
    }

    private async Task EditFact(JsonElement? fact)
    {
        // Returns "" both when there is no fact (adding) and when the key is absent.
        string Of(string key) => fact is { } f ? Ui.Str(f, key) ?? "" : "";

        // The name is read-only when editing, so save_fact is always sent the name of the fact
        // being edited.
        var name = new TextBox { Text = Of("name"), IsReadOnly = fact is not null };
        var description = new TextBox { Text = Of("description") };
        var body = new TextBox { Text = Of("body"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap,
            MinHeight = 200 };
        var type = new ComboBox { HorizontalAlignment = HorizontalAlignment.Left };
        foreach (var (value, label) in MemoryTypes) type.Items.Add(new ComboBoxItem { Content = label, Tag = value });
        // Falls back to index 0 when the stored type is not one of MemoryTypes; a new fact starts
        // with "user".
        type.SelectedIndex = Math.Max(0, Array.FindIndex(MemoryTypes, t => t.Item1 == (fact is { } f ? Ui.Str(f, "type") : "user")));
        var status = new TextBlock { FontSize = 12, Foreground = _ui.B("AtlasDanger") };

        var panel = new StackPanel
        {
            Spacing = 10,
            Children =
            {
                new TextBlock { Text = "名称", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, FontSize = 12 },
                name,
                new TextBlock { Text = "用途", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, FontSize = 12 },
                description,
                new TextBlock { Text = "分类", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, FontSize = 12 }, type,
                new TextBlock { Text = "内容", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, FontSize = 12 }, body,
                status,
            },
        };

        name.TextChanged += (_, _) =>
        {
            // Lowercases the name and turns every character that is not an ASCII letter or digit
            // into '-', so "My Note" becomes "my-note".
            var next = new string(name.Text.ToLowerInvariant().Select(c => char.IsAsciiLetterOrDigit(c) || c == '-' ? c : '-').ToArray());
            // The assignment fires TextChanged again, but then next equals the text, so the loop
            // stops. The caret is moved to the end because replacing the text resets it.
            if (next != name.Text) { name.Text = next; name.SelectionStart = next.Length; }
        };
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot, Title = fact is null ? "添加记忆" : $"编辑记忆 “{Of("name")}”",
            Content = new ScrollViewer { Content = panel, MaxWidth = 520 },
            PrimaryButtonText = "保存", CloseButtonText = "取消", DefaultButton = ContentDialogButton.Primary,
        };
        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // The deferral keeps the dialog open while the save call runs; setting Cancel on
            // failure keeps it open so the error stays on status.
            var deferral = args.GetDeferral();
            try
            {
                await _local.Invoke(new
                {
                    action = "save_fact", name = name.Text.Trim(), description = description.Text.Trim(),
                    type = MemoryTypes[Math.Max(0, type.SelectedIndex)].Item1, body = body.Text,
                    @new = !fact.HasValue,
                });
            }
            catch (Exception ex) { _ui.Say(status, ex.Message, false); args.Cancel = true; }
            finally { deferral.Complete(); }
        };
        var result = await dialog.ShowAsync();
        // Primary is only returned when the save did not fail, because a failed save cancels the
        // close.
        if (result == ContentDialogResult.Primary)
        {
            // Kept in _flash because Reload rebuilds the page.
            _flash = fact is null ? "已添加记忆。" : "已保存。";
            Reload();
        }
    }

    private async void DeleteFact(string name)
    {
        if (!await _ui.Confirm("删除这条记忆？", $"“{name}”会被删除，Atlas 以后不再用到它。", "删除")) return;
        await _local.Invoke(new { action = "delete_fact", name = name });
        Reload();
    }
}
