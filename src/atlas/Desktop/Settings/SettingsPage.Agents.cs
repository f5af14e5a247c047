/*
 * Builds the dialog for creating or editing an agent, prefilled from an optional saved JSON role.
 * On the primary click it reads the name, description, instructions, optional tool allow-list and
 * model. It sends them to `_local` as a `save_agent` request. An edit also sends the saved name as
 * `previous`. A failure is shown in the status line and keeps the dialog open.
 */
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MUXC = Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage
{
    void EditAgent(JsonElement? role)
    {
        // A null role becomes a default element, but `Saved` checks `role.HasValue` first, so that
        // default is never read.
        var current = role ?? default;
        string Saved(string key) => role.HasValue ? Ui.Str(current, key) : "";

        var model = Saved("model");
        var models = _prices.Select(m => Ui.Str(m, "ref")).ToList();
        // A saved model that is missing from the price list is inserted first, so the picker can
        // still show and keep it.
        if (model.Length > 0 && !models.Contains(model)) models.Insert(0, model);

        var name = _ui.Text(Saved("name"), "只用小写字母、数字和下划线");
        var status = _ui.Muted();
        var description = _ui.Text(Saved("description"), "一句话：这个助手做什么", height: 72);

        name.TextChanged += (_, _) =>
        {
            // Keeps only letters and digits of any script, underscores and hyphens; for example,
            // "My Agent!" becomes "MyAgent".
            var cleaned = Regex.Replace(name.Text, @"[^\p{L}\p{N}_-]", "");
            // Returning when nothing was removed stops the reassignment below from setting off
            // TextChanged again and again.
            if (cleaned == name.Text) return;
            name.Text = cleaned;
            name.SelectionStart = cleaned.Length;
        };

        var limited = new MUXC.CheckBox { Content = "只给它部分工具", IsChecked = role.HasValue && current.TryGetProperty("tools", out _) };
        // The tools saved on the role decide which of the boxes below start checked.
        var offered = role.HasValue && current.TryGetProperty("tools", out var t) ? t.EnumerateArray().Select(x => x.GetString()!).ToList() : [];
        var boxes = new MUXC.VariableSizedWrapGrid
        {
            ItemWidth = 190,
            MaximumRowsOrColumns = 3,
            Orientation = Orientation.Horizontal
        };
        foreach (var tool in _tools)
        {
            boxes.Children.Add(new MUXC.CheckBox { Content = tool, Tag = tool, IsChecked = offered.Contains(tool), Width = 185 });
        }
        void Visible() => boxes.Visibility = limited.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        limited.Checked += (_, _) => Visible();
        limited.Unchecked += (_, _) => Visible();
        // This first call makes the grid match the checkbox before any Checked or Unchecked event
        // fires.
        Visible();

        // With no priced models the picker offers a single "" entry, labelled as following the
        // current model. A pick writes the captured `model` variable, which the save handler
        // reads.
        var picker = _ui.Choose(models.Count == 0 ? [""] : models.ToArray(), m => m.Length == 0 ? "跟随当前模型" : m,
                                value => model = value, width: 0);
        var instructions = _ui.Text(Saved("instructions"), "直接写它该怎么做", height: 220);

        _ui.Dialog(role == null ? "新建助手" : "编辑助手", "只改指令和边界。助手不能再派出别的助手。",
            _ui.Field("名称", name),
            _ui.Field("Frontmatter description", description, "主 agent 靠这一句决定派哪个助手。除非真要改，不要动。"),
            _ui.Field("模型", picker),
            limited, boxes,
            _ui.Field("指令", instructions),
            status,
            async (d, e) =>
            {
                // The deferral holds the dialog open while the save is awaited, and `finally`
                // always completes it.
                var deferral = e.GetDeferral();
                try
                {
                    var allowed = boxes.Children.OfType<MUXC.CheckBox>()
                        .Where(box => box.IsChecked == true)
                        .Select(box => (string)box.Tag).ToArray();
                    // Throwing here reaches the catch, which sets `e.Cancel` so the dialog stays
                    // open with the message.
                    if (limited.IsChecked == true && allowed.Length == 0)
                        throw new InvalidOperationException("至少勾一个工具，或者取消“只给它部分工具”");
                    // Only the name is trimmed; the description and instructions are sent exactly
                    // as typed.
                    var body = new Dictionary<string, object?> { ["name"] = name.Text.Trim(), ["description"] = description.Text, ["instructions"] = instructions.Text };
                    if (limited.IsChecked == true) body["tools"] = allowed;   // the agent's own allow-list
                    // An empty model means following the current model, so the key is left out.
                    if (model.Length > 0) body["model"] = model;
                    if (role == null) await _local.Invoke(new { type = "save_agent", agent = body });
                    else await _local.Invoke(new { type = "save_agent", agent = body, previous = Saved("name") });
                }
                catch (Exception ex) { _ui.Say(status, ex.Message, false); e.Cancel = true; }
                finally { deferral.Complete(); }
            });
    }
}
