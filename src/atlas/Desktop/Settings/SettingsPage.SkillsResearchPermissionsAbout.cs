/*
 * Builds four sections of the settings page: skills, research services, permission rules, and
 * about with updates. Each section method awaits one query to the local backend through
 * _local.Invoke and appends its controls, in display order, to the caller's parts list. Buttons
 * that change state send another command object and then call Reload, so the page is rebuilt from
 * fresh data rather than patched in place. The research section keeps one reader closure per
 * setting and writes only the values that changed. Spread is the shared two-column layout used for
 * a value with a button beside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Storage.Pickers;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using WinRT.Interop;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : Grid {
    private async Task Skills(List<UIElement> parts) {
        // One skills query feeds the whole section; all later grouping and filtering works on this
        // single reply.
        JsonElement v = await _local.Invoke(new { cmd = "skills" });
        parts.Add(_ui.Title("技能", 22));
        parts.Add(_ui.Muted("技能是 Atlas 从经验里总结出的做事方法，需要时才会读取。它会自己创建和更新技能；不想要的可以归档，随时能恢复。"));

        List<JsonElement> all = Ui.Items(v, "skills").ToList();
        // Display order of the groups; a skill is shown only if its source equals one of these
        // three keys, so any other source is not rendered.
        var groups = new[] {
            ("user", "Atlas 的技能"),
            ("archived", "已归档（30 天没用过，或你手动归档的）"),
            ("compat", "来自 Claude Code（只读）"),
        };
        // The empty note depends only on the total count; the group loop below still runs and adds
        // nothing when the list is empty.
        if (all.Count == 0) parts.Add(_ui.Muted("还没有技能。Atlas 完成复杂任务后会自己总结。"));
        foreach ((string source, string label) in groups) {
            List<JsonElement> items = all.Where(s => Ui.Str(s, "source") == source).ToList();
            if (items.Count == 0) continue;
            // The heading carries the group size, so three archived skills show the archived label
            // followed by 3 in brackets.
            parts.Add(_ui.Heading($"{label}（{items.Count}）"));
            foreach (JsonElement skill in items) {
                var body = new StackPanel { Spacing = 4 };
                var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
                head.Children.Add(new TextBlock {
                    Text = Ui.Str(skill, "name"), FontSize = 14, FontWeight = FontWeights.SemiBold,
                });
                if (Ui.Bool(skill, "stale")) head.Children.Add(_ui.Chip("很久没用"));
                body.Children.Add(head);
                body.Children.Add(_ui.Muted(Ui.Str(skill, "description"), 12.5));
                // The last-used line appears only when the field parses as a date; it is converted
                // to local time and printed without zero padding, so month 3 day 7 shows as 3-7.
                if (DateTimeOffset.TryParse(Ui.Str(skill, "lastUsed"), out DateTimeOffset when))
                    body.Children.Add(_ui.Muted($"上次使用 {when.ToLocalTime():yyyy-M-d}", 12));

                StackPanel actions = _ui.Row(_ui.Button("查看", "OutlineButton", async (_, _) => await SkillView(skill)));
                // Skills from the compat source are read-only, so they get only the view button.
                if (source != "compat") {
                    // Archived skills get a restore button and the rest get archive; the lambda
                    // captures this iteration's skill and flag, so each button acts on its own
                    // skill.
                    bool archive = source == "archived";
                    actions.Children.Add(_ui.Button(archive ? "恢复" : "归档", "OutlineButton", async (_, _) => {
                        await _local.Invoke(new {
                            cmd = archive ? "restore_skill" : "archive_skill", name = Ui.Str(skill, "name"),
                        });
                        // Reload after the command so the skill reappears under its new group.
                        Reload();
                    }));
                }
                parts.Add(_ui.Card(Spread(body, actions), 16));
            }
        }
    }

    // ---------- 科研 ----------

    private async Task Research(List<UIElement> parts) {
        JsonElement v = await _local.Invoke(new { cmd = "research" });
        parts.Add(_ui.Title("科研", 22));
        parts.Add(_ui.Muted("科研助手用到的服务和本机设置。key 和密码只保存在这台电脑上，页面上不会再显示出来。"));

        List<JsonElement> keys = Ui.Items(v, "keys").ToList();
        // Each entry pairs a setting with a reader that returns the value to write, or null for no
        // change; the save handler skips nulls.
        var inputs = new List<(JsonElement, Func<string?>)>();
        (string group, string title, string hint)[] groups = new[] {
            ("literature", "文献服务",
                "都可以不填：文献检索默认用 OpenAlex、arXiv 和 Crossref 的公开接口。"),
            ("push", "推送到微信",
                "设置一种就行。之后 arXiv 订阅加上“推送”，每天的日报会发到这里；运行实验时说“跑完通知我”，跑完也会推送。"),
            ("mail", "推送到邮箱",
                "用你自己的邮箱发给自己（SMTP）。"),
        };
        var status = _ui.Status();
        foreach ((string group, string title, string hint) in groups) {
            List<JsonElement> items = keys.Where(k => Ui.Str(k, "group") == group).ToList();
            if (items.Count == 0) continue;
            var panel = new StackPanel { Spacing = 14 };
            // Number of already configured settings in this group; it sets the chip text and the
            // last argument passed to Fold.
            int set = items.Count(k => Ui.Bool(k, "configured"));
            panel.Children.Add(_ui.Muted(hint, 12.5));

            foreach (JsonElement setting in items) {
                string url = Ui.Str(setting, "url");
                if (Ui.Bool(setting, "secret")) {
                    // 密钥不回填：留空 = 不改，填了 = 替换；已保存的可以单独清掉。
                    PasswordBox secret = _ui.Secret(Ui.Bool(setting, "configured")
                        ? "已保存；留空表示不修改"
                        : ResearchPlaceholders.GetValueOrDefault(Ui.Str(setting, "env"), "填写后保存"));
                    UIElement secretRow = secret;
                    // Only a saved secret gets a clear button, which writes an empty value through
                    // set_key for that env name.
                    if (Ui.Bool(setting, "configured")) {
                        // Copied into a local so the clear lambda keeps this setting's env name.
                        string env = Ui.Str(setting, "env");
                        secretRow = Spread(secret, _ui.Button("清除", "OutlineButton", async (_, _) => {
                            await _local.Invoke(new { cmd = "set_key", env, value = "" });
                            Reload();
                        }));
                    }
                    panel.Children.Add(_ui.Field(
                        Ui.Bool(setting, "configured") ? Ui.Str(setting, "label") + "  ✓ 已设置" : Ui.Str(setting, "label"),
                        secretRow, Ui.Str(setting, "hint"), url.Length > 0 ? url : null));
                    // A blank password box yields null, so a saved secret is kept unless something
                    // new is typed.
                    inputs.Add((setting, () => secret.Password.Trim() is { Length: > 0 } p ? p : null));
                } else {
                    string before = Ui.Str(setting, "value");
                    TextBox text = _ui.Text(before, ResearchPlaceholders.GetValueOrDefault(Ui.Str(setting, "env"), "填写后保存"));
                    panel.Children.Add(_ui.Field(Ui.Str(setting, "label"), text, Ui.Str(setting, "hint"), url.Length > 0 ? url : null));
                    // Returns null when the trimmed text equals the value loaded from the backend;
                    // emptying a box whose value was x returns an empty string, which is then
                    // written.
                    inputs.Add((setting, () => text.Text.Trim() is var s && s == before ? null : s));
                }
            }

            parts.Add(_ui.Fold(title, _ui.Chip(set > 0 ? $"已设置 {set} 项" : "未设置"), panel, set > 0));
        }

        Button save = _ui.Primary("保存");
        save.Click += async (_, _) => {
            _ui.Busy(save, status, "正在保存…");
            // Set once any value is sent, and used to choose between the saved and the
            // nothing-to-save messages.
            bool changed = false;
            try {
                // Settings are written one at a time in display order; if one call throws, the
                // ones before it stay written and Reload is skipped.
                foreach ((JsonElement setting, Func<string?> read) in inputs) {
                    string? value = read();
                    if (value is null) continue;
                    bool isKey = Ui.Bool(setting, "secret");
                    // Secret settings go through set_key and plain ones through input:set, both
                    // keyed by env name.
                    await _local.Invoke(new { cmd = isKey ? "set_key" : "input:set", env = Ui.Str(setting, "env"), value });
                    changed = true;
                }
                _ui.Done(status, changed ? "已保存。" : "没有需要保存的改动。");
                // Rebuilding after a save makes the secret boxes show their saved state and
                // empties them.
                Reload();
            } catch (Exception ex) {
                _ui.Done(status, ex.Message, error: true);
            } finally {
                save.IsEnabled = true;
            }
        };

        // 直接推一条到渠道，不用等跑完实验或有 arXiv 新论文——顺便也是校验 webhook 能不能用。
        int configuredTargets = keys.Count(k => Ui.Str(k, "group") != "literature" && Ui.Bool(k, "configured"));
        // configuredTargets counts configured settings outside the literature group, meaning the
        // push and mail channels; it is computed when the page is built, so a newly saved channel
        // enables this button only after a reload.
        Button test = _ui.Button("发送测试消息", "OutlineButton");
        test.IsEnabled = configuredTargets > 0;
        ToolTipService.SetToolTip(test, configuredTargets > 0 ? "发一条测试消息到所有已设置的推送渠道" : "先设置一种推送渠道");
        test.Click += async (_, _) => {
            _ui.Busy(test, status, "正在发送…");
            try {
                JsonElement r = await _local.Invoke(new { cmd = "notify_test" });
                _ui.Done(status, Ui.Str(r, "message"));
            } catch (Exception ex) {
                // The error text is followed by a hint about the address and about turning off
                // background push.
                _ui.Done(status, ex.Message + "（网址是否正确？如果没动过 Atlas，到功能 → 试验性功能把「后台消息推送」关掉再点。）", error: true);
            } finally {
                // Restored to the same condition it started with, not simply to true.
                test.IsEnabled = configuredTargets > 0;
            }
        };

        parts.Add(_ui.Row(save, test));
        parts.Add(status);

        var digest = new StackPanel { Spacing = 10 };
        var dcmd = Ui.Str(v, "digestCommand");
        digest.Children.Add(_ui.Muted("每天第一次打开科研项目时会自动生成 arXiv 日报。想在不打开 Atlas 的日子也收到推送，可以在 Windows 的“任务计划程序”里新建一个每天运行的任务，程序填下面这行（把项目文件夹换成你的）：", 12.5));
        // The scheduled-task command from the backend is shown with a copy button beside it.
        digest.Children.Add(Spread(_ui.Mono(dcmd), _ui.Copy(dcmd)));
        parts.Add(_ui.Fold("每天自动生成日报", _ui.Chip("可选"), digest, false));

        // 保密 / 本地优先的本机落点：这些文件夹里的对话会被换上只用本机工具的模型。
        List<string> localFolders = Ui.Strings(v, "localOnly");
        var local = new StackPanel { Spacing = 10 };
        local.Children.Add(_ui.Muted("这些文件夹里的对话只用本机模型，数据不会发给云端模型（放未发表的数据时用）。", 12.5));
        if (localFolders.Count == 0) {
            local.Children.Add(_ui.Muted("还没有。未发表的数据所在的课题，可以在对话标题栏的“更多”里设为只用本地模型（Ollama、LM Studio 或实验室服务器）。", 12.5));
        }
        // Each listed folder gets a button that sends set_local_only with local false for that
        // folder.
        foreach (string folder in localFolders) {
            local.Children.Add(Spread(_ui.Mono(folder), _ui.Button("取消限制", "OutlineButton", async (_, _) => {
                await _local.Invoke(new { cmd = "set_local_only", cwd = folder, local = false });
                Reload();
            })));
        }
        parts.Add(_ui.Fold("只用本地模型的文件夹", _ui.Chip(localFolders.Count > 0 ? $"{localFolders.Count} 个" : "没有"), local, localFolders.Count > 0));

        var tools = new StackPanel { Spacing = 10 };
        tools.Children.Add(_ui.Muted("统计和画图不需要 Python；推导验算、运行 notebook 需要 Python，编译论文需要 TeX，保留排版的 PDF 翻译需要 pdf2zh_next。", 12.5));
        var markdown = new Rendering.MarkdownView { BaseSize = 13.5 };
        Border envCard = _ui.Card(markdown, 14);
        // The report card stays hidden until a check succeeds.
        envCard.Visibility = Visibility.Collapsed;
        var check = _ui.Status();
        Button probe = _ui.Button("检查这台电脑", "OutlineButton");
        probe.Click += async (_, _) => {
            _ui.Busy(probe, check, "正在检查本机的科研工具…");
            try {
                JsonElement r = await _local.Invoke(new { cmd = "research_env" });
                // Success clears the status line; GetProperty throws when report is absent, and
                // that exception is shown by the catch below.
                check.Text = "";
                JsonElement report = r.GetProperty("report");
                string text = Ui.Str(report, "markdown");
                markdown.Text = text;
                envCard.Visibility = Visibility.Visible;
            } catch (Exception ex) {
                _ui.Done(check, ex.Message, error: true);
            } finally {
                probe.IsEnabled = true;
            }
        };
        tools.Children.Add(_ui.Row(probe));
        tools.Children.Add(check);
        tools.Children.Add(envCard);
        parts.Add(_ui.Fold("本机科研环境", null, tools, true));
    }

    // ---------- 权限：长期生效的总是允许 / 禁止 ----------

    private async Task Permissions(List<UIElement> parts) {
        // The permissions command serves as the read here and, with permission and rules fields,
        // as the write in the save handler.
        JsonElement v = await _local.Invoke(new { cmd = "permissions" });
        parts.Add(_ui.Title("权限", 22));
        parts.Add(_ui.Muted("规则决定 Atlas 做哪些事不用问你、哪些事一律不许做，对所有项目通用。每行一条：Bash(npm test) 允许运行 npm test，Bash(git *) 允许所有 git 命令，Edit(src/**) 允许改 src 下的文件，WebFetch(domain:github.com) 允许打开 github.com 的网页。“禁止”优先于“允许”。"));

        // Rules are shown one per line in editable boxes.
        TextBox allow = _ui.Text(string.Join("\n", Ui.Strings(v, "allow")), "Bash(npm test)", multiline: true, height: 120);
        TextBox deny = _ui.Text(string.Join("\n", Ui.Strings(v, "deny")), "Bash(rm -rf *)", multiline: true, height: 120);
        allow.FontFamily = deny.FontFamily = Rendering.Theme.Mono;
        parts.Add(_ui.Field("总是允许", allow));
        parts.Add(_ui.Field("一律禁止", deny));

        var status = _ui.Status();
        Button save = _ui.Primary("保存");
        save.Click += async (_, _) => {
            _ui.Busy(save, status, "正在保存…");
            try {
                // Allow is written before deny in separate calls; if the deny call fails, the
                // allow rules are already saved.
                await _local.Invoke(new { cmd = "permissions", permission = "allow", rules = Lines(allow) });
                await _local.Invoke(new { cmd = "permissions", permission = "deny", rules = Lines(deny) });
                _ui.Done(status, "已保存，下一轮就生效。");
            } catch (Exception ex) {
                _ui.Done(status, ex.Message, error: true);
            } finally {
                save.IsEnabled = true;
            }
        };
        parts.Add(_ui.Row(save));
        parts.Add(status);

        // Only projects that have at least one allow rule are listed.
        List<JsonElement> projects = Ui.Items(v, "projects").Where(p => Ui.Strings(p, "allow").Count > 0).ToList();
        parts.Add(_ui.Heading("在对话里选了“总是允许”的"));
        if (projects.Count == 0) parts.Add(_ui.Muted("没有。", 12.5));
        foreach (JsonElement p in projects) {
            string cwd = Ui.Str(p, "cwd");
            var body = new StackPanel { Spacing = 8 };
            body.Children.Add(_ui.Mono(cwd));
            foreach (string rule in Ui.Strings(p, "allow")) {
                body.Children.Add(Spread(_ui.Mono(rule), _ui.Button("撤销", "OutlineButton", async (_, _) => {
                    // Revoking first sends null lists to fetch the project's current rules, then
                    // writes back allow without this rule and deny unchanged, so it works from the
                    // stored lists rather than the ones on screen.
                    JsonElement current = await _local.Invoke(new { cmd = "project_permissions", cwd, allow = (object?)null, deny = (object?)null });
                    await _local.Invoke(new {
                        cmd = "project_permissions", cwd,
                        allow = Ui.Strings(current, "allow").Where(r => r != rule).ToArray(),
                        deny = Ui.Strings(current, "deny").ToArray(),
                    });
                    Reload();
                })));
            }
            parts.Add(_ui.Card(body, 14));
        }
    }

    // ---------- 关于 ----------

    private async Task About(List<UIElement> parts) {
        JsonElement v = await _local.Invoke(new { cmd = "about" });
        parts.Add(_ui.Title("关于", 22));
        // When the reply has no attachments property, a default JsonElement is passed on to
        // Number.
        JsonElement att = v.TryGetProperty("attachments", out JsonElement a) ? a : default;
        // Each row is label, value, and whether to add a copy button; only the two directory rows
        // set it.
        var rows = new (string, string, bool)[] {
            ("版本", "Atlas " + Updater.Current.ToString(3) + "（原生桌面版）", false),
            ("运行环境", Ui.Str(v, "runtime") + " · " + Ui.Str(v, "platform"), false),
            ("配置目录", Ui.Str(v, "configDir"), true),
            ("主目录", Ui.Str(v, "home"), true),
            ("历史对话", $"{Number(v, "sessions")} 个", false),
            ("附件", $"{Number(att, "count")} 个文件，共 {Number(att, "bytes") / 1024.0 / 1024.0:0.0} MB", false),
        };
        // Three columns: labels at their own width, values filling the rest, copy buttons at their
        // own width.
        var grid = new Grid { ColumnSpacing = 24, RowSpacing = 10 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        for (int i = 0; i < rows.Length; i++) {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            TextBlock label = _ui.Muted(rows[i].Item1, 13);
            TextBlock value = new TextBlock { Text = rows[i].Item2, FontSize = 13, TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true };
            Grid.SetRow(label, i); Grid.SetRow(value, i); Grid.SetColumn(value, 1);
            grid.Children.Add(label); grid.Children.Add(value);
            // Only rows flagged copyable get a copy button in the third column.
            if (rows[i].Item3) {
                Button copy = _ui.Copy(rows[i].Item2, "复制");
                Grid.SetRow(copy, i); Grid.SetColumn(copy, 2);
                grid.Children.Add(copy);
            }
        }
        parts.Add(_ui.Card(grid, 18));

        parts.Add(_ui.Heading("读取的配置"));
        parts.Add(_ui.Muted("按顺序读取，后面的优先。key 在 Windows 凭据管理器，模型在 models.json，其他设置在 settings.json。", 12.5));
        // Config locations are listed in the order the backend returns them.
        foreach (string dir in Ui.Strings(v, "dirs")) parts.Add(_ui.Mono(dir));

        parts.Add(_ui.Heading("隐私"));
        parts.Add(_ui.Muted("Atlas 运行在你自己的电脑上：对话记录、记忆和附件都保存在配置目录里，只会发给你配置的模型服务商（以及你启用的搜索服务和 MCP 工具）。", 12.5));
        UpdateSection(parts);
    }

    private void UpdateSection(List<UIElement> parts) {
        parts.Add(_ui.Heading("更新"));
        parts.Add(_ui.Muted($"现在是 {Updater.Current.ToString(3)}。设了更新地址后，Atlas 每天检查一次，有新版本时提示你；安装包下载后先校验 SHA-256 再安装。", 12.5));

        // The box starts with the updater's current address.
        var url = _ui.Text(_updates.Updater.Url, "https://…/update.json");
        var status = _ui.Status();
        // An address must be an absolute http(s) one; an empty box turns automatic updates off.
        async void Save() {
            string raw = url.Text.Trim();
            // Empty input passes; anything else must parse as an absolute URI with scheme http or
            // https, so a bare host with a path or an ftp address is rejected.
            if (raw is not "" && !(Uri.TryCreate(raw, UriKind.Absolute, out var address) && address.Scheme is "http" or "https")) {
                _ui.Done(status, "update.url 格式不对", error: true);
                return;
            }
            // The trimmed text is written back to the box before saving.
            url.Text = raw;
            try { await _local.Invoke(new { cmd = "settings:set-update-url", url = raw }); }
            catch (Exception ex) { _ui.Done(status, ex.Message, error: true); return; }
            // Url is assigned only after the check and the settings write both succeed, so a
            // rejected or unsaved address never becomes the live value.
            _updates.Updater.Url = raw;  // 只在校验和落盘都成功后才更新内存值
            _ui.Saved(status);
            // A check starts right away with the new address; its result is not awaited.
            _ = _updates.Check();
        }
        // Save is async void, called directly from the click handler.
        Button save = _ui.Button("保存", "OutlineButton", (_, _) => Save());
        parts.Add(_ui.Field("更新地址", Spread(url, save), "打包脚本生成的 update.json 所在的网址（和 .msi 放在同一个文件夹）。留空表示不自动更新。"));

        Button check = _ui.Button("检查更新", "OutlineButton");
        check.Click += async (_, _) => {
            // A failed check shows the generic "could not finish the check" text.
            if (_updates.Updater.Url.Length == 0) { _ui.Done(status, "没有配置更新地址。"); return; }
            try {
                var update = await _updates.Check();
                // A null result means no newer version; otherwise the three-part version is shown.
                _ui.Done(status, update is null ? "已经是最新版本。" : $"有新版本 {update.Version.ToString(3)}，在窗口上方安装。");
            } catch (Exception) {
                _ui.Done(status, "刚才没能完成检查。（兼容版和单文件版直接从发布页下载）", error: true);
            }
        };
        parts.Add(_ui.Row(check));
        parts.Add(status);
    }

    // ---------- 工具 ----------

    private static Grid Spread(UIElement left, UIElement right) {
        // The left element fills the star column and the right one sits in the auto column.
        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Top alignment keeps the right element level with the first line when the left one is
        // taller.
        if (right is FrameworkElement aligned) aligned.VerticalAlignment = VerticalAlignment.Top;
        grid.Children.Add(left);
        Grid.SetColumn(right as FrameworkElement, 1);
        grid.Children.Add(right);
        return grid;
    }

}
