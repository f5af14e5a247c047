/*
 * Handles the MCP server settings: testing a server's connection, removing it after confirmation,
 * cleaning the name box and switching between command and URL panels. It also turns the add
 * dialog's fields into a `save_mcp` request. Each action goes through `_local.Invoke` with its own
 * `type`.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Atlas.Protocol;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using MUXC = Microsoft.UI.Xaml.Controls;
using Windows.UI;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : MUXC.Grid
{
    async void TestMcp(MUXC.Button test, string name, MUXC.TextBlock status)
        => await _ui.Busy(test, "正在连接…", status, async () =>
        {
            var result = await _local.Invoke(new { type = "test_mcp", name });
            var tools = Ui.Strings(result, "tools");
            if (Ui.Bool(result, "ok"))
                _ui.Say(status, $"连接成功，{tools.Count} 个工具：{string.Join("、", tools.Take(8))}", true);
            else
                _ui.Say(status, "连接失败：" + Ui.Str(result, "error"), false);
        });

    async void RemoveMcp(string name, MUXC.TextBlock status)
    {
        if (!await _ui.Confirm("删除这个 MCP 服务？", $"Atlas 以后不再使用 {name}。", "删除"))
            return;
        // `Reload` runs only when the remove call returns without throwing.
        try { await _local.Invoke(new { type = "remove_mcp", name }); Reload(); }
        catch (Exception ex) { _ui.Say(status, ex.Message, false); }
    }

    static void CleanMcpName(MUXC.TextBox name)
    {
        // With ECMAScript, `\w` means only ASCII letters, digits and underscore, so non-ASCII
        // letters are stripped here, unlike in agent names.
        var cleaned = Regex.Replace(name.Text, @"[^\w-]", "", RegexOptions.ECMAScript);
        if (cleaned == name.Text) return;
        name.Text = cleaned;
        name.SelectionStart = cleaned.Length;
    }

    static void ShowMcpKind(string value, MUXC.StackPanel local, MUXC.StackPanel remote)
    {
        // Any value other than "command" or "url" hides both panels.
        local.Visibility = value == "command" ? Visibility.Visible : Visibility.Collapsed;
        remote.Visibility = value == "url" ? Visibility.Visible : Visibility.Collapsed;
    }

    async void CollectMcp(MUXC.ContentDialog dialog, MUXC.ContentDialogButtonClickEventArgs click,
        MUXC.TextBox name, string kind, MUXC.TextBox url, MUXC.TextBox env, MUXC.TextBox command, MUXC.TextBox args,
        MUXC.TextBlock status)
    {
        // The deferral keeps the dialog open during the awaited save; `click.Cancel` in the catch
        // stops it closing on error.
        var deferral = click.GetDeferral();
        try
        {
            object setup;
            if (kind == "url")
                setup = new { url = url.Text.Trim() };
            else
            {
                var vars = new Dictionary<string, string>();
                foreach (var line in Lines(env))
                {
                    // Splits at the first '=', so "KEY=a=b" maps KEY to "a=b". A line with no '='
                    // or an empty name is rejected, and a repeated name keeps its last value.
                    int eq = line.IndexOf('=');
                    if (eq <= 0) throw new InvalidOperationException("环境变量要写成 名字=值：" + line);
                    vars[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
                var spec = new Dictionary<string, object>
                {
                    ["command"] = command.Text.Trim(),
                    ["args"] = Lines(args)
                };
                // `env` is sent only when at least one variable was given.
                if (vars.Count > 0) spec["env"] = vars;
                setup = spec;
            }
            await _local.Invoke(new { type = "save_mcp", name = name.Text.Trim(), config = setup });
        }
        catch (Exception ex) { _ui.Say(status, ex.Message, false); click.Cancel = true; }
        finally { deferral.Complete(); }
    }
}
