/*
 * Holds three modal dialogs on the settings page: one edits a collaborator role, one adds an MCP
 * server and one creates or edits a memory entry. Each builds its inputs with the _ui helpers,
 * stacks them in a panel inside a ContentDialog and keeps the chosen values in locals that the
 * save handler captures. On Save, the handler holds the dialog open with a deferral, sends a
 * request object through _local.Invoke and calls Reload once the dialog closes with the primary
 * result. If the request throws, the message goes to the dialog's status line and the close is
 * cancelled, so the user can correct the input and try again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : Grid
{
    /// <summary>
    /// 编辑主 agent 的协作角色。怎么决定要不要把子任务交给某个角色，全由角色的说明决定——
    /// 这里只是把这段说明和它能用的工具、用哪个模型这些事交代清楚。
    ///
    /// 内置角色的名字不让改，只能调工具、模型和说明。
    /// </summary>
    async Task EditRole(JsonElement? role, List<string> offered)
    {
        // When role is null, current is a default JsonElement, so every read from current below
        // first checks role, as the builtin test does.
        var current = role ?? default;
        var builtin = role is not null && Ui.Bool(current, "builtin");

        var name = _ui.Text(role is null ? "" : Ui.Str(current, "name"), "例如 审查员");
        name.IsEnabled = !builtin;
        name.TextChanged += (_, _) =>
        {
            // Lowercases the name and maps each character outside ASCII letters, digits and hyphen
            // to a hyphen, one for one, so "Code Reviewer" becomes "code-reviewer".
            var clean = new string(name.Text.ToLowerInvariant().Select(ch => char.IsAsciiLetterOrDigit(ch) || ch == '-' ? ch : '-').ToArray());
            // Setting Text raises TextChanged again, and this early return ends that second pass
            // once the text is already clean.
            if (clean == name.Text)
                return;
            name.Text = clean;
            // Replacing Text moves the caret, so it is put back at the end to let typing continue.
            name.SelectionStart = clean.Length;
        };

        var description = _ui.Text(role is null ? "" : Ui.Str(current, "description"), "例如 检查改动里的 bug，不改文件");

        // 工具：这个角色能用哪些。
        var granted = role is null ? [] : Ui.Strings(current, "tools");

        // An empty saved tool list means "all offered tools", so the box starts unchecked. When
        // the box is unchecked on save, an empty list is written back.
        var limited = new CheckBox { Content = "只给它部分工具", IsChecked = granted.Count > 0, FontSize = 13.5 };
        // With no saved list these four tools start checked, so they are the selection the user
        // sees on turning the limit on.
        if (granted.Count == 0)
            granted = ["read", "grep", "glob", "ls"];

        var boxes = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, ItemWidth = 168, Margin = new Thickness(24, 0, 0, 0) };
        // Offered tools come first, followed by saved tools that are no longer offered so they
        // still show. For example, offered [read, edit] and granted [read, web] give boxes read,
        // edit and web.
        foreach (var tool in offered.Concat(granted.Where(g => !offered.Contains(g))))
        {
            // Tag keeps the raw tool name, which the save handler reads back.
            var box = new CheckBox { Content = $"{ToolLabels.For(tool)}  {tool}", IsChecked = granted.Contains(tool), FontSize = 12.5, Tag = tool };
            boxes.Children.Add(box);
        }
        boxes.Visibility = limited.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        // The tool grid is shown only while the limit box is checked.
        limited.Click += (_, _) => boxes.Visibility = limited.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;

        // 模型：空就是按「子任务模型」的设置。
        var models = _models.Invoke();
        var model = role is null ? "" : Ui.Str(current, "model");
        // An empty raw value means the role follows the subtask model setting.
        var choices = new List<(string Raw, string Text)> { ("", "按“子任务模型”的设置") };
        choices.AddRange(models.Select(m => (m.Ref, m.Name)));
        // A saved model ref that is missing from the current list is still added, using the ref as
        // its label, so the combo can show it and keep it.
        if (model.Length > 0 && models.All(m => m.Ref != model))
            choices.Add((model, model));

        // The callback updates model, which the save handler reads.
        var combo = _ui.Combo(choices, model, value => model = value);

        var instructions = _ui.Text(role is null ? "" : Ui.Str(current, "instructions"),
            "例如 只指出问题和所在位置，不要改文件。", wrap: true, height: 120);

        var status = _ui.Status();

        var panel = new StackPanel { Spacing = 12, MinWidth = 480 };
        panel.Children.Add(_ui.Field("名称", name));
        panel.Children.Add(_ui.Field("什么时候用它", description, "Atlas 读这句话来决定把哪些任务交给这个角色。"));
        panel.Children.Add(limited);
        panel.Children.Add(boxes);
        panel.Children.Add(_ui.Field("模型", combo));
        panel.Children.Add(_ui.Field("给它的说明（可选）", instructions));
        panel.Children.Add(status);

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            RequestedTheme = ActualTheme,
            Title = role is null ? "添加角色" : $"编辑角色 {Ui.Str(current, "name")}",
            Content = new ScrollViewer { Content = panel, MaxHeight = 560 },
            PrimaryButtonText = "保存",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Primary,
        };
        dialog.PrimaryButtonClick += async (_, click) =>
        {
            // The deferral keeps the dialog open while the save is awaited, and completing it in
            // finally lets the dialog resume on both success and failure.
            var deferral = click.GetDeferral();
            try
            {
                var tools = boxes.Children.OfType<CheckBox>().Where(box => box.IsChecked == true).Select(box => (string)box.Tag).ToList();
                var entry = new Dictionary<string, object?>
                {
                    ["name"] = name.Text.Trim(), ["description"] = description.Text.Trim(),
                    ["tools"] = limited.IsChecked == true ? tools.Where(offered.Contains).ToList() : new List<string>(),
                    ["instructions"] = instructions.Text,
                };
                // The model key is left out when the value is empty, which keeps the subtask model
                // setting.
                if (model.Length > 0)
                    entry["model"] = model;

                await _local.Invoke(new { type = "save_agent", agent = entry });
                Reload();
            }
            catch (Exception error)
            {
                // Showing the error and setting Cancel keeps the dialog open with the user's input
                // intact.
                _ui.Say(status, error.Message, false);
                click.Cancel = true;
            }
            finally { deferral.Complete(); }
        };

        // Reload runs once the dialog has closed with the primary result.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            Reload();
    }

    async Task AddMcp()
    {
        var name = _ui.Text("", "例如 github");
        name.TextChanged += (_, _) =>
        {
            // Under ECMAScript, \w is only [A-Za-z0-9_], so every other character except the
            // hyphen is removed rather than replaced, and case is kept. For example, "my server!"
            // becomes "myserver".
            var cleaned = Regex.Replace(name.Text, @"[^\w-]", "", RegexOptions.ECMAScript);
            if (cleaned != name.Text)
            {
                name.Text = cleaned;
                name.SelectionStart = cleaned.Length;
            }
        };

        var kinds = new[]
        {
            ("command", "在这台电脑上运行的程序"),
            ("url", "网络上的服务（网址）"),
        };
        // kind follows the combo, and the save handler uses it to choose which shape of entry to
        // build.
        var kind = "command";

        var command = _ui.Text("", "例如 npx");
        var args = _ui.Text("", "例如\n-y\n@modelcontextprotocol/server-filesystem", wrap: true, height: 96);
        var env = _ui.Text("", "", wrap: true, height: 72);

        var local = new StackPanel { Spacing = 12 };
        local.Children.Add(_ui.Field("命令", command));
        local.Children.Add(_ui.Field("参数（每行一个）", args));
        local.Children.Add(_ui.Field("环境变量（每行一个 名字=值，可选）", env, "值可以写成 ${变量名}，从 .env 里读取，避免把密钥写进设置文件。"));

        var url = _ui.Text("", "https://…/mcp");
        var remote = _ui.Field("网址", url);
        remote.Visibility = Visibility.Collapsed;

        // Switching the type shows either the command fields or the URL field and hides the other.
        var combo = _ui.Combo(kinds, kind, value =>
        {
            kind = value;
            local.Visibility = value == "command" ? Visibility.Visible : Visibility.Collapsed;
            remote.Visibility = value == "url" ? Visibility.Visible : Visibility.Collapsed;
        });

        var status = _ui.Status();

        var panel = new StackPanel { Spacing = 12, MinWidth = 480 };
        panel.Children.Add(_ui.Field("名称", name));
        panel.Children.Add(_ui.Field("类型", combo));
        panel.Children.Add(local);
        panel.Children.Add(remote);
        panel.Children.Add(status);

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            RequestedTheme = ActualTheme,
            Title = "添加 MCP 服务",
            Content = panel,
            PrimaryButtonText = "保存",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Primary,
        };
        dialog.PrimaryButtonClick += async (_, click) =>
        {
            var deferral = click.GetDeferral();
            try
            {
                object entry;
                if (kind == "url")
                {
                    // A URL server entry holds only the trimmed address, and any command fields
                    // that were filled in are ignored.
                    entry = new { url = url.Text.Trim() };
                }
                else
                {
                    var environment = new Dictionary<string, string>();
                    foreach (var line in Lines(env))
                    {
                        // The text is split at the first '=', so "A=b=c" gives the name A and the
                        // value "b=c". A line with no '=' (index -1) or an empty name (index 0)
                        // throws, and the catch below shows the message. A repeated name
                        // overwrites the earlier one.
                        var divider = line.IndexOf('=');
                        if (divider <= 0)
                            throw new InvalidOperationException($"环境变量要写成 名字=值：{line}");
                        environment[line[..divider].Trim()] = line[(divider + 1)..].Trim();
                    }

                    var spec = new Dictionary<string, object?> { ["command"] = command.Text.Trim(), ["args"] = Lines(args) };
                    // The env key is written only when at least one variable was entered.
                    if (environment.Count > 0)
                        spec["env"] = environment;
                    entry = spec;
                }

                // The server name travels beside the entry, not inside it.
                await _local.Invoke(new { method = "save_mcp", name = name.Text.Trim(), entry });
            }
            catch (Exception error)
            {
                _ui.Say(status, error.Message, false);
                click.Cancel = true;
            }
            finally { deferral.Complete(); }
        };

        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            Reload();
    }

    /// <summary>新增或修改一条记忆：名称创建后不能改。</summary>
    async Task EditMemory(JsonElement? fact = null)
    {
        var name = _ui.Text(fact is null ? "" : Ui.Str(fact.Value, "name"), "例如 prefers-short-answers");
        // The name can be typed only when creating, because it cannot be changed afterwards.
        name.IsEnabled = fact is null;
        name.TextChanged += (_, _) =>
        {
            // This applies the same character mapping and re-entry guard as the role name field.
            var clean = new string(name.Text.ToLowerInvariant().Select(ch => char.IsAsciiLetterOrDigit(ch) || ch == '-' ? ch : '-').ToArray());
            if (clean == name.Text)
                return;
            name.Text = clean;
            name.SelectionStart = clean.Length;
        };

        var description = _ui.Text(fact is null ? "" : Ui.Str(fact.Value, "description"), "一句话说明，用来判断什么时候用得上");

        var type = new ComboBox
        {
            ItemsSource = MemoryTypes.Select(t => t.Label).ToList(),
            CornerRadius = new CornerRadius(10),
        };
        // FindIndex returns -1 when the saved type is not in MemoryTypes, and Math.Max turns that
        // into the first type. New entries look for the key "user".
        type.SelectedIndex = Math.Max(0, Array.FindIndex(MemoryTypes, t => t.Key == (fact is null ? "user" : Ui.Str(fact.Value, "type"))));

        var body = _ui.Text(fact is null ? "" : Ui.Str(fact.Value, "body"), "要记住的内容", wrap: true, height: 160);

        var status = _ui.Status();

        var panel = new StackPanel { Spacing = 12, MinWidth = 480 };
        panel.Children.Add(_ui.Field("名称", name, "小写英文和短横线，创建后不能改。"));
        panel.Children.Add(_ui.Field("说明", description));
        panel.Children.Add(_ui.Field("类型", type));
        panel.Children.Add(_ui.Field("内容", body));
        panel.Children.Add(status);

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            RequestedTheme = ActualTheme,
            Title = fact is null ? "新增记忆" : "修改记忆",
            Content = panel,
            PrimaryButtonText = "保存",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Primary,
        };
        dialog.PrimaryButtonClick += async (_, args) =>
        {
            var deferral = args.GetDeferral();
            try
            {
                await _local.Invoke(new
                {
                    method = "save_fact",
                    name = name.Text.Trim(),
                    description = description.Text.Trim(),
                    type = MemoryTypes[Math.Max(0, type.SelectedIndex)].Key,
                    body = body.Text,
                    create = fact is null,
                });
            }
            catch (Exception error)
            {
                _ui.Say(status, error.Message, false);
                args.Cancel = true;
            }
            finally { deferral.Complete(); }
        };

        // The list is reloaded only after a save has succeeded and the dialog has closed.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            Reload();
    }
}
