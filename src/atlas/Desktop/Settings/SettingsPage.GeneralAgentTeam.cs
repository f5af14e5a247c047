/*
 * Builds the General, Agent and Team pages of the settings view by appending controls to a shared
 * parts list. General reads and writes local preferences straight through Prefs.Current, and its
 * two font pickers apply a font, send the choice to the local service and redraw one shared
 * preview. Agent and Team first fetch the "general" settings from the local service and store them
 * in _general. The helper controls Combo, ModelCombo, Toggle and Number take their starting values
 * from _general, so it must be set before they are built. Each change saves a single key through a
 * closure made by Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Atlas.Protocol;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : Grid
{
    // ---- 通用 ---------------------------------------------------------------

    private Task General(List<UIElement> parts)
    {
        // Every control below writes its new value directly into this preferences object through a
        // setter lambda; nothing on this page calls the local service except the font pickers.
        var prefs = Prefs.Current;
        parts.Add(_ui.Title("通用"));
        parts.Add(_ui.Muted("这些选项只保存在这台电脑上，立即生效。"));

        parts.Add(_ui.Heading("外观"));
        parts.Add(_ui.Rows(
            _ui.Setting("主题", "跟随系统时，会随 Windows 的深浅色设置自动切换。",
                _ui.Segmented("主题", new[] { ("system", "跟随系统"), ("light", "浅色"), ("dark", "深色") },
                    prefs.Theme, value => prefs.Theme = value)),
            _ui.Setting("对话文字大小", null,
                _ui.Segmented("对话文字大小", new[] { ("small", "小"), ("normal", "标准"), ("large", "大") },
                    prefs.FontSize, value => prefs.FontSize = value)),
            _ui.Setting("对话宽度", "宽屏显示器上选“宽”，长代码和表格不用横向滚动。",
                _ui.Segmented("对话宽度", new[] { ("normal", "标准"), ("wide", "宽") },
                    prefs.Width, value => prefs.Width = value)),
            _ui.Setting("代码自动换行", "长代码行折到下一行显示，而不是横向滚动。",
                _ui.Switch("代码自动换行", prefs.WrapCode, on => prefs.WrapCode = on))));

        parts.Add(_ui.Heading("字体"));
        // The refresh action is handed to both pickers, so changing either the interface font or
        // the code font redraws the single preview, which sits as the last row of the section.
        var (sample, refresh) = FontSample();
        parts.Add(_ui.Rows(
            _ui.Setting("界面字体", "对话、侧栏、按钮和输入框里的文字。没有的字（比如英文字体里的中文）用默认字体显示。", FontPicker(code: false, refresh)),
            _ui.Setting("代码字体", "代码块、命令和文件路径。已经显示的代码在重新打开对话后换成新字体。", FontPicker(code: true, refresh)),
            sample));

        parts.Add(_ui.Heading("对话"));
        parts.Add(_ui.Rows(
            _ui.Setting("发送消息", "另一个组合键用来换行。",
                _ui.Segmented("发送消息", new[] { ("enter", "Enter"), ("ctrl", "Ctrl + Enter") },
                    prefs.SendKey, value => prefs.SendKey = value)),
            _ui.Setting("展开思考过程", "模型回答前的思考默认展开显示。",
                _ui.Switch("展开思考过程", prefs.ThinkingOpen, on => prefs.ThinkingOpen = on)),
            _ui.Setting("自动打开预览", "Atlas 做出 PDF 或图片时，在右侧面板里直接显示出来。",
                _ui.Switch("自动打开预览", prefs.AutoPreview, on => prefs.AutoPreview = on)),
            _ui.Setting("系统通知", "Atlas 窗口不在前台或藏到托盘时，任务完成、需要你确认、实验跑完等消息用系统通知提醒你。",
                _ui.Switch("系统通知", prefs.SystemNotify, on => prefs.SystemNotify = on))));

        // Nothing here is awaited, so a completed task is returned to fit the same Task signature
        // as Agent and Team.
        return Task.CompletedTask;
    }

    /// <summary>界面字体 / 代码字体的下拉框。选“其他字体…”才显示输入框。</summary>
    private FrameworkElement FontPicker(bool code, Action changed)
    {
        var prefs = Prefs.Current;
        var label = code ? "代码字体" : "界面字体";
        // Fonts.Choices receives the current family for this picker, and its (family, name) pairs
        // fill the list in order.
        var choices = Fonts.Choices(code, code ? prefs.CodeFont : prefs.UiFont);

        var box = new ComboBox { CornerRadius = new CornerRadius(10), MinWidth = 220, MaxDropDownHeight = 420, HorizontalAlignment = HorizontalAlignment.Right };
        AutomationProperties.SetName(box, label);
        foreach (var (family, name) in choices) box.Items.Add(Option(family, name));
        // The "other" entry has a null Tag; the selection handler uses the missing string tag to
        // tell it apart from real fonts and opens the text box instead of applying anything.
        var other = new ComboBoxItem { Content = "其他字体…", Tag = null as string };
        box.Items.Add(other);

        // FindIndex gives -1 when the current font is not in the list, for example a name typed
        // earlier; Math.Max turns that into 0, so the first font is selected rather than "other".
        // The handler is attached only later, so this first selection applies nothing.
        box.SelectedIndex = Math.Max(0, choices.FindIndex(option => option.Item1 == (code ? prefs.CodeFont : prefs.UiFont)));

        var typed = new TextBox { PlaceholderText = "字体名称，按 Enter 使用", Width = 220, CornerRadius = new CornerRadius(8), Visibility = Visibility.Collapsed };
        AutomationProperties.SetName(typed, label + "名称");
        var status = _ui.Muted("", 12);
        status.Visibility = Visibility.Collapsed;
        status.MaxWidth = 220;

        // Holds the index of the last font that applied successfully, so a failed choice can put
        // the selection back.
        var previous = box.SelectedIndex;
        box.SelectionChanged += async (_, _) =>
        {
            if (box.SelectedItem is not ComboBoxItem item) return;
            if (item.Tag is not string family)
            {
                typed.Visibility = Visibility.Visible;
                typed.Text = code ? prefs.CodeFont : prefs.UiFont;
                typed.Focus(FocusState.Programmatic);
                typed.SelectAll();
                return;
            }
            // A non-null result is an error message and means the font was not applied.
            var error = code ? Fonts.ApplyCode(family) : Fonts.Apply(family);
            if (error != null)
            {
                _ui.Say(status, error, false);
                ShowStatus();
                // Moving the selection back raises SelectionChanged again for the earlier entry,
                // which reapplies that font and saves it once more.
                box.SelectedIndex = previous;
                return;
            }
            previous = box.SelectedIndex;
            typed.Visibility = Visibility.Collapsed;
            // The preview refresh is queued on the UI thread before the save is sent, so the new
            // font shows at once while the local service call is still pending.
            DispatcherQueue.TryEnqueue(() => changed());
            await _local.Invoke(new LocalRequest<GeneralSettingsRequest> {
                Action = "set_general_settings",
                Body = code ? new GeneralSettingsRequest { CodeFont = family } : new GeneralSettingsRequest { UiFont = family }
            });
        };
        typed.KeyDown += async (_, e) =>
        {
            if (e.Key != Windows.System.VirtualKey.Enter) return;
            // Marking Enter as handled keeps the key press from reaching anything further up.
            e.Handled = true;
            var family = typed.Text.Trim();
            // A blank entry is rejected before Fonts is called: "  " trims to "" and gives
            // "界面字体名称不能为空" for the interface picker.
            var error = family.Length == 0 ? $"{label}名称不能为空" : (code ? Fonts.ApplyCode(family) : Fonts.Apply(family));
            if (error != null)
            {
                _ui.Say(status, error, false);
                ShowStatus();
                // On an error the box stays open with the typed text so it can be corrected, and
                // the combo box stays on "other".
                return;
            }
            await _local.Invoke(new LocalRequest<GeneralSettingsRequest> { Action = "set_general_settings", Body = code ? new GeneralSettingsRequest { CodeFont = family } : new GeneralSettingsRequest { UiFont = family } });
            // In this path the save is awaited first, and the preview refresh is queued only
            // afterwards.
            DispatcherQueue.TryEnqueue(() => changed());
        };

        return new StackPanel
        {
            Spacing = 6,
            HorizontalAlignment = HorizontalAlignment.Right,
            Children = { box, typed, status },
        };

        // Each entry shows the display name, keeps the family name in Tag for the handler, and
        // shows the family name as its tooltip.
        ComboBoxItem Option(string family, string name)
        {
            var option = new ComboBoxItem { Content = name, Tag = family };
            ToolTipService.SetToolTip(option, family);
            return option;
        }

        void ShowStatus() => status.Visibility = Visibility.Visible;
    }

    /// <summary>设置里的预览块：界面字体和代码字体各一行中文／英文／标点／代码。
    /// 换字体后调用返回的 refresh 改写预览。</summary>
    private (FrameworkElement Sample, Action Refresh) FontSample()
    {
        var text = new TextBlock { Text = "敏捷的棕色狐狸跳过了懒狗 · The quick brown fox · 0123456789", FontSize = 15, TextWrapping = TextWrapping.Wrap, Foreground = _ui.B("AtlasText") };
        // Characters that look alike in many fonts are placed side by side so the code font can be
        // judged.
        var code = new TextBlock { Text = "const greet = (name) => `你好，${name}`; // 0O 1lI", FontSize = 13, TextWrapping = TextWrapping.Wrap, Foreground = _ui.B("AtlasText") };
        var sample = new StackPanel
        {
            Spacing = 8,
            Children = { _ui.Muted("预览", 12), text },
        };
        sample.Children.Add(new Border { Child = code, Padding = new Thickness(12, 8, 12, 8), CornerRadius = new CornerRadius(8), Background = _ui.B("AtlasCode"), BorderBrush = _ui.B("AtlasCodeBorder"), BorderThickness = new Thickness(1) });
        void Refresh()
        {
            Fonts.Sample(text);
            Fonts.SampleMono(code);
        }
        // Calling Refresh once here makes the preview use the current fonts on first display; the
        // same delegate is returned for later changes.
        Refresh();
        return (sample, Refresh);
    }

    // ---- 智能体 -------------------------------------------------------------

    private async Task Agent(List<UIElement> parts)
    {
        // The "settings" object is stored in _general before any helper control is built, because
        // those helpers read their starting values from it.
        var setup = await _local.Invoke(new LocalRequest<string>("general"));
        var s = setup.GetProperty("settings");
        _general = s;
        var models = _models();

        parts.Add(_ui.Title("智能体"));
        parts.Add(_ui.Muted("对之后新开的对话生效。"));

        // Each section has its own status line and its own Save closure, so a save reports under
        // the section it belongs to.
        var run = _ui.Status();
        var saveRun = Save(run);
        // The empty value stands for automatic choice; profile names from the setup follow it,
        // with labels from Ui.ProfileLabel.
        var profiles = new List<(string Value, string Text)> { ("", "自动") };
        profiles.AddRange(Ui.Strings(setup, "profiles").Select(name => (name, Ui.ProfileLabel(name))));
        parts.Add(_ui.Heading("思考与执行"));
        parts.Add(_ui.Rows(
            _ui.Setting("思考强度", "越高回答越周到，但更慢、更费 token。只对支持思考的模型有效。",
                Combo(saveRun, "thinking", new[] { ("", "模型默认"), ("off", "关闭"), ("low", "低"), ("medium", "中"), ("high", "高") })),
            _ui.Setting("单次任务最多步数", "一条消息里最多调用多少次模型，防止陷入死循环。默认 100。",
                Number(saveRun, "maxTurns", "100")),
            _ui.Setting("新对话的权限模式", "“模型审批”由模型先看每个操作，只有可能危害电脑或泄露密钥的才来问你。审批用下面的辅助模型。“完全访问”什么都不再问，只拦绝不允许的命令和受保护的文件。",
                Combo(saveRun, "permissionMode", new[]
                    { ("", "每步确认（默认）"), ("acceptEdits", "自动改文件，命令仍先问"), ("auto", "模型审批"), ("bypass", "完全访问（不再确认任何操作）") })),
            _ui.Setting("默认助手类型", "打开历史对话、或新建时没有指定类型时使用。默认：在 git 仓库里用编程助手，其他地方用通用助手。",
                _ui.Combo(profiles, Ui.Str(s, "profile"), value => _ = saveRun("profile", value)))));
        parts.Add(run);

        var model = _ui.Status();
        var saveModel = Save(model);
        // Empty references are dropped so the checkboxes only match real model refs.
        var fallbacks = Ui.Strings(s, "fallbackModels").Where(reference => !string.IsNullOrEmpty(reference)).ToList();
        var fallbackList = new StackPanel { Spacing = 2, MinWidth = 220 };
        // With no configured models the loop adds nothing, and only this hint is shown.
        if (models.Count == 0) fallbackList.Children.Add(_ui.Muted("先在“模型”里配置服务商。", 12.5));
        foreach (var choice in models)
        {
            var box = new CheckBox { Content = choice.Name, IsChecked = fallbacks.Contains(choice.Ref), FontSize = 13.5 };
            box.Click += async (_, _) =>
            {
                // The list is rebuilt in the order of the models, not the order of clicks: with
                // models A, B, C and C ticked, ticking A gives [A, C]. Refs that no longer match a
                // configured model are dropped on the first click. All boxes share one captured
                // list, so each click starts from the latest state.
                fallbacks = models.Where(m => m.Ref == choice.Ref ? box.IsChecked == true : fallbacks.Contains(m.Ref))
                    .Select(m => m.Ref).Where(reference => !string.IsNullOrEmpty(reference)).ToList();
                await saveModel("fallbackModels", fallbacks);
            };
            fallbackList.Children.Add(box);
        }
        parts.Add(_ui.Heading("模型"));
        parts.Add(_ui.Rows(
            _ui.Setting("辅助模型", "用来写摘要、压缩上下文、做模型审批。审批要选靠得住的模型，太弱的可能放过危险操作。",
                ModelCombo(saveModel, "auxiliaryModel")),
            _ui.Setting("备用模型", "主模型出错（如服务不可用、超时）时，依次改用勾选的模型。", fallbackList)));
        parts.Add(model);

        var memory = _ui.Status();
        var saveMemory = Save(memory);
        parts.Add(_ui.Heading("记忆与学习"));
        parts.Add(_ui.Rows(
            _ui.Setting("自动回忆", "每次对话开始时，带上和当前问题相关的记忆。",
                Toggle(saveMemory, "自动回忆", "memoryRecall")),
            _ui.Setting("对话复盘", "在后台复盘对话，把经验记成记忆和技能。会额外花一些 token。",
                Toggle(saveMemory, "对话复盘", "review")),
            _ui.Setting("整理技能", "长期没用的技能先标记，再归档（可以在“技能”里恢复）。",
                Toggle(saveMemory, "整理技能", "curator")),
            _ui.Setting("整理记忆", "每天合并重复、修正过时的记忆，改动前会先备份。",
                Toggle(saveMemory, "整理记忆", "dream")),
            _ui.Setting("自动压缩上下文", "对话太长时，把较早的内容总结成摘要，腾出空间继续。",
                Toggle(saveMemory, "自动压缩上下文", "compaction"))));
        parts.Add(memory);

        var sub = _ui.Status();
        var saveSub = Save(sub);
        parts.Add(_ui.Heading("子任务"));
        parts.Add(_ui.Rows(
            _ui.Setting("子任务模型", "Atlas 把大任务拆给子任务并行处理时使用的模型。",
                ModelCombo(saveSub, "subagentModel")),
            _ui.Setting("同时运行的子任务", "默认 5。",
                Number(saveSub, "subagentConcurrency", "5")),
            _ui.Setting("每个子任务最多步数", "默认 50。",
                Number(saveSub, "subagentMaxTurns", "50"))));
        parts.Add(sub);

        await Roles(parts);
    }

    // ---- 团队 ---------------------------------------------------------------

    private async Task Team(List<UIElement> parts)
    {
        // _general is assigned again because this tab builds its controls through the same helpers
        // that read it.
        var setup = await _local.Invoke(new LocalRequest<string>("general"));
        var s = setup.GetProperty("settings");
        _general = s;
        var models = _models();

        parts.Add(_ui.Title("团队"));
        parts.Add(_ui.Muted("对之后打开的对话生效；已经开着的对话，在它的“团队”页点一下就能用上。"));

        var enabled = _ui.Status();
        parts.Add(_ui.Rows(
            _ui.Setting("允许组团队", "打开后，遇到需要几个人配合的任务（比如一个实现、一个审查），Atlas 会自己组一个团队：每个成员有自己的名字和记忆，能互相发消息，共用一块任务板。团队会多花几倍的 token。",
                _ui.Switch("允许组团队", Ui.Bool(s, "teamEnabled"), on =>
                {
                    // The switch handler is not async. ContinueWith runs whether the request
                    // succeeds or fails, and it runs off the UI thread, so the status update is
                    // queued back onto the dispatcher.
                    _ui.Busy(enabled);
                    _local.Invoke(new LocalRequest<GeneralSettingsRequest> { Action = "set_general_settings", Body = new GeneralSettingsRequest { TeamEnabled = on } })
                        .ContinueWith(_ => DispatcherQueue.TryEnqueue(() => _ui.Saved(enabled)));
                }))));
        parts.Add(enabled);

        parts.Add(_ui.Heading("成员"));
        parts.Add(_ui.Muted("成员人数不限，Atlas 按任务需要添加。"));
        // These rows use the overloads without a status line, so their saves show no confirmation
        // and no error.
        parts.Add(_ui.Rows(
            _ui.Setting("成员模型", "没有单独指定模型的成员用它。默认和子任务模型相同，没有设子任务模型就和主模型相同。",
                WorkerModel()),
            _ui.Setting("成员每轮最多步数", "成员接到一次工作后，最多调用多少次模型。默认 50。",
                Number("teamMaxTurns", "50")),
            _ui.Setting("成员来回对话上限", "两个成员互发这么多条消息、任务板却没有进展时，先暂停他们，防止空转。默认 6。",
                Number("teamPingPongLimit", "6"))));

        // The preset cards go between the member settings and the budget section.
        await Presets(parts);

        parts.Add(_ui.Heading("每次请求的预算（可选）"));
        parts.Add(_ui.Muted("默认不限制。填了才生效：从你发一条消息开始算，负责人和所有成员一起，用到 80% 时提醒负责人收尾，用完就停下所有成员。"));
        // An empty box saves null, which clears the limit; the placeholder is shown only while the
        // box is empty.
        parts.Add(_ui.Rows(
            _ui.Setting("token 上限", "留空表示不限制。", Number("teamBudgetTokens", "不限制")),
            _ui.Setting("时间上限（分钟）", "留空表示不限制。", Number("teamBudgetMinutes", "不限制"))));

        // The roles are managed on the agent tab.
        var roles = _ui.Button("管理角色", "OutlineButton", (_, _) => Open("agent"));
        // Spread places the explanation and the button that opens the agent tab side by side on
        // one card.
        parts.Add(_ui.Card(Spread(
            _ui.Muted("成员的角色（说明、能用的工具、模型）和子任务共用，在“智能体”页的“子任务角色”里管理。"), roles)));
    }

    /// <summary>预设团队：读出内置的和你自己文件夹里的，显示有没有写错的。</summary>
    private async Task Presets(List<UIElement> parts)
    {
        parts.Add(_ui.Heading("预设团队"));
        parts.Add(_ui.Muted("Atlas 可以一次组好这些团队；在对话的“团队”页也能点一下直接组队。"));
        JsonElement data;
        // If the fetch fails, the error message is shown in place of the cards, and the heading
        // and intro text added above stay on the page.
        try { data = await _local.Invoke(new LocalRequest<string>("team_presets")); }
        catch (Exception error)
        {
            var failed = _ui.Status();
            _ui.Say(failed, error.Message, false);
            parts.Add(failed);
            return;
        }

        foreach (var preset in Ui.Items(data, "presets"))
        {
            var name = Ui.Str(preset, "name");
            var card = new StackPanel { Spacing = 6 };
            var title = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            title.Children.Add(new TextBlock { Text = Ui.Str(preset, "label"), FontSize = 14.5, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
            // A name found in PresetText counts as built-in and uses the local description; any
            // other name is labelled custom and shows its own description from the data.
            title.Children.Add(_ui.Chip(PresetText.ContainsKey(name) ? "内置" : "自定义"));
            card.Children.Add(title);
            card.Children.Add(_ui.Muted(PresetText.TryGetValue(name, out var description) ? description : Ui.Str(preset, "description"), 12.5));
            var members = new WrapPanel { Margin = new Thickness(0, 4, 0, 0) };
            foreach (var member in Ui.Items(preset, "members")) members.Children.Add(PresetMember(member));
            card.Children.Add(members);
            parts.Add(_ui.Card(card));
        }
        // Each warning from the service gets its own status line below the cards.
        foreach (var warning in Ui.Strings(data, "warnings"))
        {
            var status = _ui.Status();
            _ui.Say(status, warning, false);
            parts.Add(status);
        }
        var dir = Ui.Str(data, "dir");
        var actions = _ui.Row(_ui.Copy(dir, "复制路径"));
        // Copying the path is always offered, but the open-folder button appears only when the
        // directory exists.
        if (System.IO.Directory.Exists(dir)) actions.Children.Add(_ui.Button("打开文件夹", "OutlineButton", (_, _) => _ = Windows.System.Launcher.LaunchFolderPathAsync(dir)));
        var custom = new StackPanel { Spacing = 4 };
        custom.Children.Add(new TextBlock { Text = "添加自己的团队", FontSize = 14, FontWeight = FontWeights.SemiBold });
        custom.Children.Add(_ui.Muted("在这个文件夹里放 .md 文件，每个文件是一个团队；和内置同名的会替换它。", 12.5));
        custom.Children.Add(_ui.Mono(dir));
        parts.Add(_ui.Card(Spread(custom, actions)));
    }

    /// <summary>
    /// Draws a member as a pill: a circle coloured by MainWindow.MemberColor(name) with the name's
    /// first letter in upper case, or "?" when the name is empty, followed by the name and optional
    /// chips.
    /// </summary>
    private Border PresetMember(JsonElement member)
    {
        var name = Ui.Str(member, "name");
        var role = Ui.Str(member, "role");
        var chips = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 7 };
        chips.Children.Add(new Border
        {
            Width = 22, Height = 22, CornerRadius = new CornerRadius(11),
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(MainWindow.MemberColor(name)),
            Child = new TextBlock { Text = name.Length > 0 ? char.ToUpperInvariant(name[0]).ToString() : "?", FontSize = 11, FontWeight = FontWeights.SemiBold, Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.White), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center },
        });
        chips.Children.Add(new TextBlock { Text = name, FontSize = 13, VerticalAlignment = VerticalAlignment.Center });
        // No role chip appears for an empty role or "general"; "explore" is shown as 只读, and any
        // other role is shown as it is.
        if (role.Length > 0 && role != "general") chips.Children.Add(_ui.Chip(role == "explore" ? "只读" : role));
        // An extra chip appears only when the member's worktree flag is true.
        if (Ui.Bool(member, "worktree")) chips.Children.Add(_ui.Chip("独立副本"));
        return new Border
        {
            Child = chips, Background = _ui.B("AtlasHover"), CornerRadius = new CornerRadius(14),
            Padding = new Thickness(4, 3, 10, 3), Margin = new Thickness(0, 0, 8, 8),
        };
    }

    // ---- the agent and team tabs' setting controls ----

    /// <summary>The general settings as the open tab read them; the controls below start from them.</summary>
    private JsonElement _general;

    /// <summary>Saves one general setting and says so on the status line (none for a null one).</summary>
    private Func<string, object?, Task> Save(TextBlock? status) => async (key, value) =>
    {
        // The closure captures the status line; with a null status, both success and failure stay
        // silent. Each call sends a body that holds only the one key being changed.
        try
        {
            await _local.Invoke(new LocalRequest<Dictionary<string, object?>> { Action = "set_general_settings", Body = new() { [key] = value } });
            if (status is not null) _ui.Saved(status);
        }
        catch (Exception error) { if (status is not null) _ui.Say(status, error.Message, false); }
    };

    /// <summary>
    /// The starting selection comes from the string in _general, and every change is saved with its
    /// raw value, including "", unlike ModelCombo, which turns "" into null.
    /// </summary>
    private ComboBox Combo(Func<string, object?, Task> save, string key, (string Value, string Text)[] options) =>
        _ui.Combo(options, Ui.Str(_general, key), value => _ = save(key, value));

    /// <summary>A model setting: "" follows the default, else one of the configured models.</summary>
    private ComboBox ModelCombo(Func<string, object?, Task> save, string key)
    {
        var current = Ui.Str(_general, key);
        var choices = new List<(string Value, string Text)> { ("", "默认") };
        choices.AddRange(_models().Select(model => (model.Ref, model.Name)));
        // A saved model that is no longer configured is kept as an entry labelled with its own
        // ref, so the current value can still be selected: with current "x" missing, the list ends
        // with ("x", "x").
        if (current.Length > 0 && choices.All(choice => choice.Value != current)) choices.Add((current, current));
        // Choosing "默认" saves null rather than an empty string.
        return _ui.Combo(choices, current, value => _ = save(key, value.Length > 0 ? value : null));
    }

    private ToggleSwitch Toggle(Func<string, object?, Task> save, string name, string key) =>
        _ui.Switch(name, Ui.Bool(_general, key), on => _ = save(key, on));

    /// <summary>A whole number, saved when the box is left; an empty box clears the setting.</summary>
    private TextBox Number(Func<string, object?, Task> save, string key, string placeholder)
    {
        // saved tracks the last text saved, so leaving the box without editing sends nothing.
        var saved = Ui.Raw(_general, key);
        var box = _ui.Text(saved, placeholder);
        box.Width = 120;
        box.LostFocus += (_, _) =>
        {
            var text = box.Text.Trim();
            if (text == saved) return;
            // Text that is not an int, such as "12a" or a number beyond int range, restores the
            // last saved text and saves nothing; negative numbers are accepted.
            if (text.Length > 0 && !int.TryParse(text, out _)) { box.Text = saved; return; }
            // saved is updated before the request finishes, so a failed save is not retried on the
            // next blur unless the text changes.
            saved = text;
            // int.Parse cannot fail here because TryParse has just accepted the same text; an
            // empty box sends null.
            _ = save(key, text.Length > 0 ? int.Parse(text) : null);
        };
        return box;
    }

    /// <summary>
    /// Same as the overload above, but it saves without any status line.
    /// </summary>
    private TextBox Number(string key, string placeholder) => Number(Save(null), key, placeholder);

    /// <summary>The model members use when none is named for them.</summary>
    private ComboBox WorkerModel() => ModelCombo(Save(null), "teamWorkerModel");
}
