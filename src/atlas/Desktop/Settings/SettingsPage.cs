/*
 * Builds a two-column settings page: a left list of tab buttons and a right scrolling column whose
 * contents are rebuilt for the chosen tab. Open records the tab, redraws the nav and a loading
 * line, then starts Fill. Fill awaits one per-tab builder that fills a list of elements from
 * _local responses, and drops the result if another tab was opened meanwhile. Actions that change
 * data set the one-shot _flash message and call Reload, so the message appears in the freshly
 * rebuilt tab. _tab, _flash and _ui are shared by every builder and handler.
 */
using Atlas.Protocol;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Text.Json;
using Windows.ApplicationModel.DataTransfer;

namespace Atlas.Desktop.Settings;

/// <summary>A full page for settings.</summary>
public sealed partial class SettingsPage : Grid
{
    /// <summary>
    /// Every read and write goes through _local.Invoke; the page keeps no copy of settings and
    /// re-queries each time a tab is built.
    /// </summary>
    private readonly LocalApi _local;
    /// <summary>
    /// Called each time the models tab is built, so the dropdown reflects the list at that moment.
    /// </summary>
    private readonly Func<IReadOnlyList<ModelChoice>> _models;
    private readonly Updates _updates;
    private readonly Action _imported;
    private readonly StackPanel _nav = new() { Spacing = 2 };
    /// <summary>
    /// The 760 cap matches the upper bound of the width clamp set in the constructor's SizeChanged
    /// handler.
    /// </summary>
    private readonly StackPanel _content = new() { Spacing = 12, MaxWidth = 760, HorizontalAlignment = HorizontalAlignment.Left };
    private readonly ScrollViewer _scroll;
    /// <summary>
    /// The last requested tab, which is what Fill compares against to detect that its result is
    /// stale.
    /// </summary>
    private string _tab = "general";
    /// <summary>
    /// A message waiting for the next completed Fill of the current tab; Fill clears it once shown.
    /// </summary>
    private string? _flash;
    /// <summary>
    /// Replaced on every Open, including after theme changes, so elements built afterwards come
    /// from a fresh Ui.
    /// </summary>
    private Ui _ui;

    public SettingsPage(LocalApi local, Func<IReadOnlyList<ModelChoice>> models, Updates updates, Action imported)
    {
        _imported = imported;
        _local = local;
        _models = models;
        _updates = updates;
        // Created here as well because fields and handlers may use _ui before the first Open runs.
        _ui = new Ui(this);
        ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(220) });
        ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        var side = new Grid { Padding = new Thickness(20, 20, 12, 20), RowSpacing = 12 };
        side.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        side.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        side.Children.Add(new TextBlock
        {
            Text = "设置",
            FontSize = 22,
            FontWeight = FontWeights.Bold,
            Margin = new Thickness(10, 0, 0, 6),
        });
        var scroll = new ScrollViewer { Content = _nav };
        Grid.SetRow(scroll, 1);
        side.Children.Add(scroll);
        Children.Add(side);

        _scroll = new ScrollViewer
        {
            Content = _content,
            Padding = new Thickness(36, 28, 36, 40),
            HorizontalScrollMode = Microsoft.UI.Xaml.Controls.ScrollMode.Disabled,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
        };
        Grid.SetColumn(_scroll, 1);
        // The content width is the viewport minus the 72 px of horizontal padding, clamped to
        // 320..760; a 900 px viewport gives 828 and then 760, and a 300 px one gives 228 and then
        // 320.
        _scroll.SizeChanged += (_, _) => _content.Width = Math.Max(320, Math.Min(760, _scroll.ViewportWidth - 72));
        Children.Add(_scroll);

        // Open before loading only stores the tab, so Loaded performs the real first build; a
        // theme change rebuilds the whole page so it picks up the new theme's brushes.
        Loaded += (_, _) => Open(_tab);
        ActualThemeChanged += (_, _) => Open(_tab);
    }

    /// <summary>Show a tab.</summary>
    public void Open(string tab)
    {
        _tab = tab;
        // Returning here keeps the requested tab in _tab, and the Loaded handler opens it later.
        if (!IsLoaded)
        {
            return;
        }

        _ui = new Ui(this);
        _nav.Children.Clear();
        // The nav is rebuilt on every Open, so only the button whose id equals the opened tab gets
        // the active background.
        foreach (var (id, label, glyph) in Tabs)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
            row.Children.Add(new FontIcon { Glyph = glyph, FontSize = 15, Foreground = _ui.B("AtlasMuted") });
            row.Children.Add(new TextBlock { Text = label, FontSize = 14.5 });
            var nav = new Button
            {
                Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["GhostButton"],
                Content = row,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Padding = new Thickness(12, 9, 12, 9),
                Background = id == tab ? _ui.B("AtlasActive") : new SolidColorBrush(Colors.Transparent),
            };
            // Each button captures its own id, so a click reopens that tab through the same path.
            nav.Click += (_, _) => Open(id);
            _nav.Children.Add(nav);
        }

        _content.Children.Clear();
        _content.Children.Add(_ui.Muted("正在读取…", 13));
        // Start at the top every time a tab opens.
        _scroll.ChangeView(null, 0, null, true);
        // Not awaited; errors thrown by a tab builder are caught inside Fill and shown as text.
        _ = Fill(tab);
    }

    private async Task Fill(string tab)
    {
        // Elements are gathered off screen and swapped in together, so a half-built tab never
        // appears.
        var parts = new List<UIElement>();
        try
        {
            switch (tab)
            {
                case "general": await General(parts); break;
                case "agent": await Agent(parts); break;
                case "team": await Team(parts); break;
                case "models": await Models(parts); break;
                case "pricing": await Pricing(parts); break;
                case "mcp": await Mcp(parts); break;
                case "search": await Search(parts); break;
                case "import": await Import(parts); break;
                case "shortcuts": await Shortcuts(parts); break;
                case "memory": await Memory(parts); break;
                case "skills": await Skills(parts); break;
                case "research": await Research(parts); break;
                case "permissions": await Permissions(parts); break;
                // Any unrecognised tab id falls through to the About tab.
                default: await About(parts); break;
            }
        }
        catch (Exception err)
        {
            // The error text is added after whatever elements the builder had already appended
            // before it failed.
            parts.Add(_ui.Muted(err.Message, 13));
        }

        // If the user opened another tab while this one was awaiting, that newer Fill owns the
        // content; e.g. opening models and then general quickly drops the late models result, and
        // _flash stays pending.
        if (tab != _tab)
        {
            return;
        }

        if (_flash is { } flash)
        {
            var status = _ui.Status();
            _ui.Say(status, flash, true);
            // Placed at index 2, after a tab's first two elements, or at the end when fewer exist:
            // with one part it goes to index 1.
            parts.Insert(Math.Min(2, parts.Count), status);
            _flash = null;
        }

        _content.Children.Clear();
        var i = 0;
        foreach (var part in parts)
        {
            _content.Children.Add(part);
            Motion.Rise(part, i, 260);
            // The value passed to Motion.Rise grows by 25 per element: 0, 25, 50 … and stays at
            // 150 from the seventh element on.
            i = Math.Min(i + 25, 150);
        }
    }

    /// <summary>
    /// Re-runs the full Open for the current tab, re-fetching its data from _local.
    /// </summary>
    private void Reload() => Open(_tab);

    private async Task Models(List<UIElement> parts)
    {
        // One providers response feeds both the default-model selection and the provider cards.
        var info = await _local.Invoke(new { cmd = "providers" });
        parts.Add(_ui.Title("模型"));
        parts.Add(_ui.Muted("Atlas 通过你配置的服务商调用模型。key 只保存在这台电脑上（Windows 凭据管理器），费用由服务商按用量收取。"));

        var models = _models();
        var status = _ui.Status();
        if (models.Count > 0)
        {
            var box = new ComboBox
            {
                ItemsSource = models.Select(m => m.Name).ToList(),
                CornerRadius = new CornerRadius(10),
                MinWidth = 320,
            };
            // An entry matches when "provider/id" equals defaultModel, or when its provider is
            // "(当前)" and its bare id equals it; no match gives -1 and nothing is selected, and
            // because this runs before the handler is attached it does not trigger a save.
            box.SelectedIndex = models.ToList().FindIndex(m =>
                Ui.Str(info, "defaultModel") == $"{m.Provider}/{m.Id}"
                || (m.Provider == "(当前)" && m.Id == Ui.Str(info, "defaultModel")));
            box.SelectionChanged += async (_, _) =>
            {
                var chosen = models[box.SelectedIndex];
                // Choosing an entry whose provider is "(当前)" saves nothing.
                if (Equals(chosen.Provider, "(当前)"))
                {
                    return;
                }

                try
                {
                    // Saved in the same "provider/id" form that the initial selection matches
                    // against.
                    await _local.Invoke(new LocalRequest<Dictionary<string, object?>> { Action = "set_general_settings", Body = new() { ["defaultModel"] = $"{chosen.Provider}/{chosen.Id}" } });
                    _ui.Say(status, $"默认模型改成 {chosen.Name}。", true);
                }
                catch (Exception err)
                {
                    _ui.Say(status, err.Message, false);
                }
            };
            parts.Add(_ui.Field("默认模型", box, "新对话用这个模型；对话里可以随时切换。"));
            parts.Add(status);
        }

        parts.Add(_ui.Heading("已配置的服务商"));
        // Only providers flagged configured get a card; the rest of the list is ignored here.
        var configured = Ui.Items(info, "providers").Where(p => Ui.Bool(p, "configured")).ToList();
        if (configured.Count == 0)
        {
            parts.Add(_ui.Muted("还没有。"));
        }

        foreach (var provider in configured)
        {
            var body = new StackPanel { Spacing = 4 };
            var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            head.Children.Add(new TextBlock { Text = Ui.Str(provider, "label"), FontSize = 14.5, FontWeight = FontWeights.SemiBold });
            var hint = Ui.Str(provider, "keyHint");
            // An empty key hint shows the no-key chip instead of "key" plus the hint.
            head.Children.Add(_ui.Chip(hint.Length > 0 ? "key " + hint : "无需 key"));
            body.Children.Add(head);

            var selected = Ui.Strings(provider, "models");
            if (selected.Count == 0)
            {
                body.Children.Add(_ui.Muted("还没有选模型", 12.5));
            }

            // Membership in this list decides each model chip's starting image state.
            var images = Ui.Strings(provider, "images");

            var chips = new WrapPanel();
            foreach (var model in selected)
            {
                chips.Children.Add(ImageToggle(
                    Ui.Str(provider, "id"),
                    model,
                    images.Contains(model),
                    status));
            }

            var add = _ui.Button("换 key / 加模型", "OutlineButton", (_, _) => _ = Wizard(provider));
            var refresh = _ui.Button("刷新模型列表", "OutlineButton");
            ToolTipService.SetToolTip(refresh, "重新读取这个渠道的模型列表，把新模型加进来");
            refresh.Click += async (_, _) =>
            {
                // Disabled during the request; success rebuilds the page, so only the failure path
                // has to re-enable it.
                refresh.IsEnabled = false;
                try
                {
                    var r = await _local.Invoke(new { action = "refresh_provider", id = Ui.Str(provider, "id") });
                    var fetched = Ui.Str(r, "status") == "fetched";
                    // Example: a fetched status with new = 3 yields "模型列表已更新，新增 3 个。"; with new =
                    // 0 the count clause is left out.
                    _flash = (fetched ? "模型列表已更新" : "这个渠道没有在线列表，继续用现有的")
                             + (Ui.Int(r, "new") > 0 ? "，新增 " + Ui.Int(r, "new") + " 个" : "")
                             + "。";
                    Reload();
                }
                catch (Exception err)
                {
                    refresh.IsEnabled = true;
                    _ui.Say(status, err.Message, false);
                }
            };
            var delete = _ui.Button("删除", "OutlineButton",
                async (_, _) => { await _local.Invoke(new { action = "remove_provider", id = Ui.Str(provider, "id") }); Reload(); });
            delete.Foreground = _ui.B("AtlasDanger");

            var card = new StackPanel { Spacing = 10 };
            card.Children.Add(Spread(body, _ui.Row(refresh, add, delete)));
            // The chips and the image note are added only when the provider has selected models.
            if (selected.Count > 0)
            {
                card.Children.Add(chips);
                card.Children.Add(_ui.Muted("标着“能看图片”的模型会收到你发的图片，点一下切换。自己添加的服务商默认按不能看图片处理；确认模型支持图片输入后再打开，否则发图片会出错。", 12));
            }

            parts.Add(_ui.Card(card));
        }

        // Wizard with null starts adding a new provider, whereas the card buttons pass the
        // existing provider.
        parts.Add(_ui.Row(_ui.Primary("添加服务商", (_, _) => _ = Wizard(null))));
    }

    /// <summary>A model chip whose button flips whether a model receives images.</summary>
    private Button ImageToggle(string provider, string model, bool images, TextBlock status)
    {
        // The chip shows the state it was built with; a click sends the opposite value and
        // reloads, so the new look comes from the server's reply rather than a local flip.
        var label = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        label.Children.Add(new TextBlock { Text = model, FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center });
        label.Children.Add(new FontIcon
        {
            Glyph = images ? "\uEB9F" : "\uE711",
            FontSize = 11,
            Foreground = _ui.B(images ? "AtlasAccent" : "AtlasMuted"),
            VerticalAlignment = VerticalAlignment.Center,
        });
        label.Children.Add(new TextBlock
        {
            Text = images ? "能看图片" : "不能看图片",
            FontSize = 11.5,
            Foreground = _ui.B(images ? "AtlasAccent" : "AtlasMuted"),
            VerticalAlignment = VerticalAlignment.Center,
        });

        var button = new Button
        {
            Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["GhostButton"],
            Content = label,
            Padding = new Thickness(10, 4, 10, 4),
            Margin = new Thickness(0, 0, 8, 8),
            CornerRadius = new CornerRadius(14),
            Background = _ui.B("AtlasHover"),
            BorderBrush = _ui.B(images ? "AtlasAccent" : "AtlasBorder"),
            BorderThickness = new Thickness(1),
        };
        ToolTipService.SetToolTip(button, images ? "点一下改成不能看图片" : "点一下打开“能看图片”（先确认这个模型支持图片输入）");
        // Screen readers get the model name together with its current image state.
        AutomationProperties.SetName(button, model + "：" + (images ? "能看图片" : "不能看图片"));
        button.Click += async (_, _) =>
        {
            button.IsEnabled = false;
            try
            {
                // images is the captured state at build time, so !images is the requested new
                // state.
                await _local.Invoke(new { cmd = "set_model_images", provider, model, images = !images });
                // The message is chosen by the new state: turned on gives the first text, turned
                // off the second.
                _flash = !images
                    ? model + " 能看图片了，已打开的对话也会用上。"
                    : model + " 改成了不能看图片。";
                Reload();
            }
            catch (Exception err)
            {
                button.IsEnabled = true;
                _ui.Say(status, err.Message, false);
            }
        };
        return button;
    }

    private async Task Memory(List<UIElement> parts)
    {
        var info = await _local.Invoke(new { cmd = "memory" });
        parts.Add(_ui.Title("记忆"));
        parts.Add(_ui.Muted("Atlas 会记住你告诉它的偏好和长期有用的事，用在以后的对话里。这里可以查看、修改或删除。"));

        parts.Add(_ui.Heading("关于你（每次对话都会带上）"));
        // The limit comes from the response when it is a number, otherwise it is 1500.
        var limit = info.TryGetProperty("limit", out var l) && l.ValueKind == JsonValueKind.Number ? l.GetInt32() : 1500;
        var profile = _ui.Text(Ui.Str(info, "profile"), "例如：我是研二学生，做医学图像分割；回答用中文，简洁一些。", multiline: true, height: 150);
        var count = _ui.Muted("", 12);
        var status = _ui.Status();

        // Counts characters of the untrimmed text; 1600 characters with a limit of 1500 shows
        // "1600 / 1500" in the danger colour, while saving stays enabled.
        void UpdateCount()
        {
            var n = profile.Text.Length;
            count.Text = n + " / " + limit;
            count.Foreground = _ui.B(n > limit ? "AtlasDanger" : "AtlasMuted");
        }

        // Run once so the counter is correct before any typing.
        UpdateCount();
        var save = _ui.Primary("保存", null);
        profile.TextChanged += (_, _) => UpdateCount();
        save.Click += async (_, _) =>
        {
            save.IsEnabled = false;
            try
            {
                // Leading and trailing whitespace is trimmed before saving, though the counter
                // included it.
                await _local.Invoke(new { action = "save_profile", text = profile.Text.Trim() });
                _ui.Say(status, "已保存。", true);
            }
            catch (Exception err)
            {
                _ui.Say(status, err.Message, false);
            }
            finally
            {
                // Re-enabled whether the save succeeded or failed.
                save.IsEnabled = true;
            }
        };
        parts.Add(profile);
        parts.Add(Spread(count, save));
        parts.Add(status);

        var facts = Ui.Items(info, "facts").ToList();
        parts.Add(Spread(
            _ui.Heading($"记住的事（{facts.Count} 条，需要时才会用到）"),
            _ui.Button("新增", "OutlineButton", (_, _) => _ = EditFact(null))));

        if (facts.Count == 0)
        {
            parts.Add(_ui.Muted("还没有。Atlas 会在对话里自己记，你也可以在这里加。"));
        }

        foreach (var fact in facts)
        {
            var body = new StackPanel { Spacing = 4 };
            var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            head.Children.Add(new TextBlock { Text = Ui.Str(fact, "name"), FontSize = 14, FontWeight = FontWeights.SemiBold });
            var type = Ui.Str(fact, "type");
            // When no MemoryTypes entry has this type, the default tuple's label is null and the
            // raw type text is shown.
            head.Children.Add(_ui.Chip(MemoryTypes.FirstOrDefault(t => t.Item1 == type).Item2 ?? type));
            body.Children.Add(head);
            body.Children.Add(_ui.Muted(Ui.Str(fact, "description"), 12.5));
            var b = Ui.Str(fact, "body");
            body.Children.Add(new TextBlock
            {
                Text = b,
                FontSize = 13,
                TextWrapping = TextWrapping.WrapWholeWords,
                MaxLines = 3,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Margin = new Thickness(0, 4, 0, 0),
            });
            // The timestamp is read as a number of milliseconds since the Unix epoch and shown as
            // a local date; facts without a numeric value show no date line.
            if (fact.TryGetProperty("updated", out var u) && u.ValueKind == JsonValueKind.Number)
            {
                body.Children.Add(_ui.Muted($"更新于 {DateTimeOffset.FromUnixTimeMilliseconds((long)u.GetDouble()).ToLocalTime():yyyy-M-d}", 12));
            }

            var edit = _ui.Button("修改", "OutlineButton", (_, _) => _ = EditFact(fact));
            // Facts are deleted by their name field.
            var remove = _ui.Button("删除", "OutlineButton", (_, _) => DeleteFact(Ui.Str(fact, "name")));
            remove.Foreground = _ui.B("AtlasDanger");
            parts.Add(_ui.Card(Spread(body, _ui.Row(edit, remove))));
        }
    }

}
