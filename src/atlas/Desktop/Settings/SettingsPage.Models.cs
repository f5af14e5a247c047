/*
 * Shows the model price list with a filter box, and runs conversation import followed by a page
 * reload.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MUXC = Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage
{
    MUXC.Grid PriceTable()
    {
        var rows = new MUXC.StackPanel { Spacing = 10 };
        var filter = _ui.Text("", "筛选");

        void Draw()
        {
            rows.Children.Clear();
            var q = filter.Text.Trim();
            // The match is a case-insensitive substring test on `ref`; an empty filter matches
            // every model.
            var filtered = _prices.Where(m => Ui.Str(m, "ref").Contains(q, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var m in filtered.Take(40)) rows.Children.Add(PriceRow(m));
            // With 55 matches, 40 rows are drawn and the note reports the other 15.
            if (filtered.Count > 40) rows.Children.Add(_ui.Muted($"还有 {filtered.Count - 40} 个模型，用上面的筛选找。", 12.5));
        }
        filter.TextChanged += (_, _) => Draw();
        Draw();

        return _ui.Sheet("模型价格", $"Atlas 现有 {_prices.Count} 个模型的定价。", filter, rows);
    }

    async void SyncConversations(MUXC.Button sync, MUXC.TextBlock status)
        => await _ui.Busy(sync, "正在同步…", status, async () =>
        {
            var r = await _local.Invoke(new { type = "import_conversations" });
            // `_imported` runs before `_flash` and `Reload`, so the reload can show the import
            // summary.
            _imported();
            _flash = Ui.Str(r, "summary");
            Reload();
        });
}
