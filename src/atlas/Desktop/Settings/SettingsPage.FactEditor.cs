/*
 * Shows a modal dialog for adding or editing one memory fact, and deletes a fact after
 * confirmation. Both paths send an anonymous object tagged with an action name to `_local.Invoke`.
 * They then set `_flash` or call `Reload` so the page redraws. Saving happens inside the dialog's
 * primary-button handler, so a failed save keeps the dialog open.
 */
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
    private async Task EditFact(JsonElement? fact)
    {
        // Yields an empty string both for a new fact and for a key missing from an existing one.
        string Of(string key) => fact is { } f ? Ui.Str(f, key) ?? "" : "";

        // When editing, the name stays fixed and the save payload carries `@new = false`.
        var name = new TextBox { Text = Of("name"), IsReadOnly = fact is not null };
        var description = new TextBox { Text = Of("description") };
        var body = new TextBox { Text = Of("body"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap,
            MinHeight = 200 };
        var type = new ComboBox { HorizontalAlignment = HorizontalAlignment.Left };
        foreach (var (value, label) in MemoryTypes) type.Items.Add(new ComboBoxItem { Content = label, Tag = value });
        // `FindIndex` gives -1 for an unknown type, and `Math.Max` turns that into the first
        // entry; new facts look up "user".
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
            // Lowercases the name and maps every other character to '-', so "My Note!" becomes
            // "my-note-". The re-fired `TextChanged` finds nothing to change and stops.
            var next = new string(name.Text.ToLowerInvariant().Select(c => char.IsAsciiLetterOrDigit(c) || c == '-' ? c : '-').ToArray());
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
            // The deferral holds the dialog open while the save is awaited. On an exception, the
            // error is shown in `status` and `Cancel` stops the dialog from closing.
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
        // Primary is only returned after a save that did not throw.
        if (result == ContentDialogResult.Primary)
        {
            _flash = fact is null ? "已添加记忆。" : "已保存。";
            Reload();
        }
    }

    private async void DeleteFact(string name)
    {
        // Nothing is deleted unless the user confirms.
        if (!await _ui.Confirm("删除这条记忆？", $"“{name}”会被删除，Atlas 以后不再用到它。", "删除")) return;
        await _local.Invoke(new { action = "delete_fact", name = name });
        Reload();
    }
}
