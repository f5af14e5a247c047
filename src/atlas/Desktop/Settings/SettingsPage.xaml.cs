/*
 * Shows two modal dialogs for the settings page and declares a record that pairs an updater with
 * an update-check callback. One dialog renders a skill's full text as markdown, and the other
 * hosts the provider form, reloading the page only after a save.
 */
using System;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Atlas.Desktop.Rendering;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : Grid
{
    private async Task SkillView(JsonElement skill)
    {
        var full = await _local.Invoke(new { cmd = "view_skill", name = Ui.Str(skill, "name"), source = Ui.Str(skill, "source") });
        // Lazily strips one leading block between "---" markers plus trailing whitespace, e.g.
        // "---\nname: a\n---\n# Hi" becomes "# Hi"; text not starting with "---" is unchanged.
        var body = Regex.Replace(Ui.Str(full, "text"), @"^---[\s\S]*?---\s*", "");
        var md = new MarkdownView { Text = body, BaseSize = 14, MinWidth = 520 };

        var dialog = new ContentDialog { XamlRoot = XamlRoot, RequestedTheme = ActualTheme, Title = Ui.Str(skill, "name"),
            Content = new ScrollViewer { Content = md, MaxHeight = 520, Padding = new Thickness(0, 0, 12, 0) },
            CloseButtonText = "关闭", Resources = { ["ContentDialogMaxWidth"] = 760d }, };
        await dialog.ShowAsync();
    }

    /// <summary>服务商增/改：本地向导表单。</summary>
    private async Task Wizard(JsonElement? provider)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            RequestedTheme = ActualTheme,
            Title = provider == null ? "添加服务商" : $"修改 {Ui.Str(provider.Value, "label")}"
        };
        // Only Done sets this, so cancelling or dismissing the dialog leaves it null and skips
        // Reload.
        string? saved = null;
        var form = new ProviderWizard(_local, provider) { Cancelable = true, MinWidth = 520 };
        form.Done += (_, body) => { saved = body; dialog.Hide(); };
        form.Canceled += () => dialog.Hide();
        dialog.Content = new ScrollViewer { Content = form, MaxHeight = 560, Padding = new Thickness(0, 0, 12, 0) };
        dialog.Resources["ContentDialogMaxWidth"] = 720d;
        await dialog.ShowAsync();
        if (saved != null) Reload();
    }
}

/// <summary>
/// Check is a deferred call whose result may be null.
/// </summary>
public sealed record Updates(Updater Updater, Func<Task<UpdateInfo?>> Check);
