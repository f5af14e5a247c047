/*
 * Builds the search settings card. Radio buttons set `chosen` and call `Show`, which rebuilds the
 * key area for that backend. `Show` also replaces `typedKey`, so Save always reads whichever box
 * is currently shown. Save sends the backend and key to `_local`, then reloads the page with a
 * flash message.
 */
using System.Text.Json;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MUXC = Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage
{
    // ── Search backend and key ──

    MUXC.Grid SearchCard()
    {
        var keyHost = new MUXC.StackPanel { Spacing = 12 };
        // Stays as an empty-key reader whenever the chosen backend has no input box.
        System.Func<string> typedKey = () => "";
        var backends = _search.TryGetProperty("backends", out var list) ? list.EnumerateArray().ToList() : [];
        // Without a saved backend, the card starts on "auto".
        var chosen = _search.TryGetProperty("backend", out var saved) ? saved.GetString()! : "auto";

        void Show()
        {
            keyHost.Children.Clear();
            typedKey = () => "";
            var b = backends.Where(x => Ui.Str(x, "id") == chosen).ToList();
            // A backend that is absent from the list, or has an empty `env`, gets no input box.
            if (b.Count == 0 || Ui.Str(b[0], "env").Length == 0) return;  // auto / no-key: no box
            var be = b[0];
            bool set = Ui.Bool(be, "configured");
            string signup = Ui.Str(be, "url");
            var where = signup.Length > 0 ? signup : null;
            // SearXNG takes a plain-text server address in place of a secret key.
            if (Ui.Str(be, "id") == "searxng")
            {
                var address = _ui.Text("", set ? "已保存；留空表示不修改" : "https://...");
                typedKey = () => address.Text.Trim();
                keyHost.Children.Add(_ui.Field("SearXNG 网址", address, null, where));
            }
            else
            {
                var key = _ui.Secret(set ? "已保存；留空表示不修改" : "粘贴 key");
                typedKey = () => key.Password.Trim();
                keyHost.Children.Add(_ui.Field(Ui.Str(be, "label") + " 的 key", key,
                    where == null ? null : "注册后获取。", where, "打开网站 ↗"));
            }
        }
        Show();

        MUXC.RadioButton Pick(string id, string label, string hint)
        {
            var tile = new MUXC.StackPanel { Spacing = 1 };
            tile.Children.Add(new MUXC.TextBlock { Text = label, FontSize = 14, FontWeight = FontWeights.SemiBold });
            tile.Children.Add(_ui.Muted(hint, 12.5));
            // The shared GroupName keeps the buttons mutually exclusive; the button for the saved
            // choice starts checked.
            var r = new MUXC.RadioButton { GroupName = "search-backend", Content = tile, IsChecked = id == chosen };
            r.Checked += (_, _) => { chosen = id; Show(); };
            return r;
        }

        var save = _ui.Primary("保存");
        var status = _ui.Muted();
        save.Click += async (_, _) => await _ui.Busy(save, "正在保存…", status, async () =>
        {
            // `key` is always sent, and it is "" when the box was left blank or not shown.
            var body = new Dictionary<string, object?> { ["type"] = "save_search", ["key"] = typedKey() };
            // The backend is omitted only when the saved value was an empty string.
            if (chosen.Length > 0) body["backend"] = chosen;
            await _local.Invoke(body);
            _flash = "已保存，新对话生效。";
            Reload();
        });

        return _ui.Sheet("搜索", "模型用它搜网页。",
            _ui.Label("选一个搜索服务"),
            _ui.Choices(Pick("auto", "自动", "没 key 用 Bing 国际版，有 key 用 Tavily"),
                        Pick("searxng", "SearXNG", "自己架的；不用 key"),
                        Pick("bing", "Bing", "自己的 key"),
                        Pick("tavily", "Tavily", "自己的 key"),
                        Pick("jina", "Jina", "自己的 key")),
            keyHost,
            new MUXC.StackPanel { Spacing = 10, Children = { save, status } });
    }
}
