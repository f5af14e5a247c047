/*
 * A three-step WinUI wizard for adding a model provider. Step one lists providers from a LocalApi
 * "providers" request, plus an "other service" entry. Step two takes the key, and for a custom
 * provider also a name, protocol and URL. Step three fetches models, lets the user pick one, then
 * tests the provider and saves it. The form state lives in private fields that persist across
 * steps, while each step rebuilds the whole panel through Show. Done reports the saved model and
 * note, and Canceled is raised from the cancel buttons.
 */
using System.Text.Json;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop.Settings;

// 人话版添加服务商：三步 —— 选服务商（预设 + 其他），填 key，选模型。
// 官方 base URL 不让填：标准协议永远走官方，地址由代码给；接口地址只在「其他服务」里填。
public sealed class ProviderWizard : ContentControl
{
  private readonly LocalApi _local;
  /// <summary>
  /// When set, the wizard opens straight on the key step for this provider, and the key step's back
  /// button cancels instead of returning to the list.
  /// </summary>
  private readonly JsonElement? _initial;
  private Ui _ui;

  // 当前表单
  private JsonElement? _chosen;
  /// <summary>
  /// _listed is true only when fetch_models succeeded, and only then are the fetched models saved
  /// with the provider.
  /// </summary>
  private bool _custom, _listed;   // listed：渠道说清楚了自己的模型；否则模型靠手填 + 自动获取
  /// <summary>
  /// _customApi only ever holds "openai-completions" or "anthropic-messages", mapped from ComboBox
  /// index 0 or 1.
  /// </summary>
  private string _customId = "", _customApi = "openai-completions", _customUrl = "", _key = "";
  private List<string> _models = [];
  private string _model = "";
  /// <summary>
  /// _manual is the inverse of a successful fetch; it selects a free-text model box instead of a
  /// list in ModelStep.
  /// </summary>
  private bool _makeDefault = true, _manual;
  private readonly StackPanel _body = new() { Spacing = 14 };

  public ProviderWizard(LocalApi local, JsonElement? initial = null)
  {
    _local = local; _initial = initial;
    _ui = new Ui(this);
    HorizontalContentAlignment = HorizontalAlignment.Stretch;
    Content = _body;
    Loaded += delegate
    {
      _ui = new Ui(this);   // 换主题后重建，元素视觉树才和窗口一致
      // This runs on every Loaded, so re-entering the visual tree restarts at the first step (or
      // the key step for _initial) while the field values are kept.
      if (_initial is { } a) { _chosen = a; KeyStep(); }
      else PickStep();
    };
  }

  public event Action<string?, string?>? Done;
  public event Action? Canceled;
  public bool Cancelable { get; init; }

  /// <summary>
  /// A custom provider with no name yet shows the generic label; otherwise _chosen must be
  /// non-null.
  /// </summary>
  private string Label => _custom ? (_customId.Length > 0 ? _customId : "其他服务") : Ui.Str(_chosen!.Value, "label");

  /// <summary>
  /// Each step replaces all children and replays the rise animation.
  /// </summary>
  private void Show(params UIElement[] parts)
  {
    _body.Children.Clear();
    foreach (var p in parts) _body.Children.Add(p);
    Motion.Rise(_body);
  }

  // ── 1. 选服务商 ──
  private async Task PickStep()
  {
    var status = _ui.Status();
    Show(_ui.Muted("正在读取服务商…"));
    JsonElement result;
    // On failure the error status is the only thing left on screen.
    try { result = await _local.Invoke(new { type = "providers" }); }
    catch (Exception ex) { _ui.Say(status, ex.Message, ok: false); Show(status); return; }
    IReadOnlyList<JsonElement> providers = Ui.Items(result, "providers").ToList();

    const int perRow = 3;
    var grid = new Grid { ColumnSpacing = 10, RowSpacing = 10 };
    for (var c = 0; c < perRow; c++) grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

    // Presets come first, then the rest, and each group keeps the response order; the custom entry
    // is appended last with a null provider.
    var options = providers.Where(p => Ui.Bool(p, "preset")).Concat(providers.Where(p => !Ui.Bool(p, "preset")))
      .Select(p => (label: Ui.Str(p, "label"), note: Ui.Bool(p, "configured") ? $"已配置 {Ui.Str(p, "keyHint")}" : "未配置", provider: (JsonElement?)p))
      .Append(("其他服务", "兼容 OpenAI 或 Anthropic 接口的地址（中转、自建）", null))
      .ToList();
    for (var i = 0; i < options.Count; i++)
    {
      // A new row starts every three tiles. For example, i=4 goes to row 1, column 1, and seven
      // options fill three rows.
      if (i % perRow == 0) grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      var (label, note, provider) = options[i];
      var tile = new StackPanel { Spacing = 4 };
      tile.Children.Add(new TextBlock { Text = label, FontSize = AtlasTheme.Size.Body, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
      tile.Children.Add(new TextBlock { Text = note, FontSize = AtlasTheme.Size.Small, Foreground = _ui.B("AtlasMuted"), TextWrapping = TextWrapping.Wrap });
      var b = new Button { Style = (Style)Application.Current.Resources["CardButton"], Content = tile, Padding = new Thickness(14, 12, 14, 12) };
      // A null provider means the custom entry; any previously typed key is discarded when
      // switching provider.
      b.Click += delegate { _chosen = provider; _custom = provider == null; _key = ""; KeyStep(); };
      Grid.SetRow(b, i / perRow); Grid.SetColumn(b, i % perRow);
      grid.Children.Add(b);
    }

    var parts = new List<UIElement> { _ui.Muted("选择你要用的模型服务商。费用由服务商按用量收取，key 只保存在这台电脑上。"), grid, status };
    if (Cancelable) parts.Add(_ui.Row(_ui.Button("取消", "OutlineButton", delegate { Canceled?.Invoke(); })));
    Show([.. parts]);
  }

  // ── 2. 填 key（其他服务时多填协议和地址）──
  private void KeyStep()
  {
    var body = new List<UIElement> { _ui.Title(Label, AtlasTheme.Size.Heading) };
    var status = _ui.Status();
    TextBox? id = null, url = null;
    ComboBox? api = null;
    if (_custom)
    {
      id = _ui.Text(_customId, "例如 my-proxy");
      // 渠道名会变成服务商 id（写进配置 JSON 的键），字母数字以外的字符统一替换成连字符
      id.TextChanged += delegate
      {
        // For example, "My Proxy!" becomes "my-proxy-". Assigning Text fires TextChanged again,
        // but the text is then already clean, so it stops; the caret is moved to the end.
        var safe = new string(id.Text.ToLowerInvariant()
          .Select(ch => char.IsAsciiLetterOrDigit(ch) || ch == '-' ? ch : '-').ToArray());
        if (safe != id.Text) { id.Text = safe; id.SelectionStart = safe.Length; }
      };
      api = new ComboBox { ItemsSource = new[] { "OpenAI 兼容（大多数服务）", "Anthropic 兼容" }, SelectedIndex = _customApi == "anthropic-messages" ? 1 : 0, CornerRadius = new CornerRadius(10) };
      url = _ui.Text(_customUrl, "例如 https://api.example.com/v1");
      body.Add(_ui.Field("名称（自己起，用来区分）", id));
      body.Add(_ui.Field("接口格式", api));
      body.Add(_ui.Field("接口地址", url, help: "服务商文档里的 base URL，通常以 /v1 结尾。"));
    }
    // Providers that already have a key may leave the box empty; Update still enables Next and
    // Draft then sends a null apiKey.
    var configured = _chosen is { } c && Ui.Bool(c, "configured");
    var key = _ui.Secret(configured ? $"已保存 {Ui.Str(_chosen!.Value, "keyHint")}，留空则继续使用" : "粘贴你的 key");
    key.Password = _key;
    var keyUrl = _chosen is { } p ? Ui.Str(p, "keyUrl") : "";
    body.Add(_ui.Field(
      "API key",
      key,
      keyUrl.Length > 0 ? "还没有 key？" : null,
      keyUrl.Length > 0 ? keyUrl : null,
      $"去 {Label} 网站创建 ↗"));
    body.Add(status);
    var next = _ui.Primary("下一步", null);

    key.PasswordChanged += delegate { Update(); };
    if (id != null) id.TextChanged += delegate { Update(); };
    if (url != null) url.TextChanged += delegate { Update(); };
    Update();

    next.Click += async delegate
    {
      _key = key.Password.Trim();
      // The inputs are copied into fields first because Draft, used by the fetch, reads only the
      // fields.
      if (_custom) { _customId = id!.Text.Trim(); _customApi = api!.SelectedIndex == 1 ? "anthropic-messages" : "openai-completions"; _customUrl = url!.Text.Trim(); }
      await _ui.Busy(next, "正在检查…", status, FetchAndModelStepAsync);
    };
    // Without _initial this returns to PickStep, which re-requests the provider list.
    body.Add(Actions(_ui.Button(_initial is null ? "上一步" : "取消", "OutlineButton", delegate { if (_initial is not null) Canceled?.Invoke(); else PickStep(); }), next));
    Show([.. body]);
    key.Focus(FocusState.Programmatic);

    // Next is enabled by a typed or saved key, and for a custom provider also needs a non-empty
    // name and URL.
    void Update() => next.IsEnabled = (key.Password.Trim().Length > 0 || configured)
      && (!_custom || id?.Text.Trim().Length > 0 && url?.Text.Trim().Length > 0);
  }

  private async Task FetchAndModelStepAsync()
  {
    // 拿官方列表；拿不到（离线或地址不支持）就退回预置模型，再退回手填。
    var result = await _local.Invoke(new { type = "fetch_models", provider = Draft() });
    var manual = Ui.Bool(result, "manual");
    var ok = Ui.Bool(result, "ok");
    // There are three outcomes: ok uses the fetched list; manual falls back to preset models plus
    // suggestions and shows the error; anything else throws into the busy status.
    if (!ok && !manual) throw new Exception(Ui.Str(result, "error"));
    var presetList = _chosen is { } p ? Ui.Strings(p, "models").Concat(Ui.Strings(p, "suggested")).ToList() : [];
    _models = ok ? Ui.Strings(result, "models") : presetList.Distinct().ToList();
    _listed = ok;
    _manual = !ok;
    // The default pick is the first preset or suggested model present in _models. For example,
    // presets ["a","b"] and fetched ["b","c"] give "b". If none match, it is the first fetched
    // model when ok, else empty.
    _model = presetList.FirstOrDefault(_models.Contains) ?? (ok ? _models.FirstOrDefault() ?? "" : "");
    ModelStep(ok ? null : Ui.Str(result, "error"));
  }

  // ── 3. 选模型 ──
  private void ModelStep(string? fetchProblem)
  {
    var body = new List<UIElement> { _ui.Title($"{Label}：选默认模型", AtlasTheme.Size.Heading) };
    var status = _ui.Status();
    TextBox? typed = null;
    ListView? list = null;
    // 前面没有拿到模型列表则手填；否则直接给列表
    if (_manual)
    {
      typed = _ui.Text(_model, "服务商文档里的模型 ID");
      var manual = _ui.Field("模型名称", typed);
      if (_models.Count > 0)
      {
        var wrap = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        // At most twelve chips are shown; clicking one copies its id into the text box.
        foreach (var id in _models.Take(12))
        {
          var chip = _ui.Button(id, "OutlineButton", delegate { typed!.Text = id; });
          chip.CornerRadius = new CornerRadius(16);
          wrap.Children.Add(chip);
        }
        manual.Children.Add(new ScrollViewer { Content = wrap, HorizontalScrollMode = ScrollMode.Auto, VerticalScrollMode = ScrollMode.Disabled, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto });
      }
      body.Add(manual);
      if (!string.IsNullOrEmpty(fetchProblem)) _ui.Say(status, $"没能自动读取模型列表（{fetchProblem}），请手动填写。", ok: false);
    }
    else
    {
      list = new ListView { ItemsSource = _models, SelectionMode = ListViewSelectionMode.Single, MaxHeight = 280, SelectedItem = _model };
      list.Loaded += delegate { if (list.SelectedItem is { } chosen) list.ScrollIntoView(chosen); };
      var listWrap = new StackPanel { Spacing = 6 };
      // A filter box appears only above twelve models; it swaps ItemsSource for the matching
      // subset and reassigns the previous selection.
      if (_models.Count > 12)
      {
        var filter = _ui.Text("", "筛选");
        filter.TextChanged += delegate
        {
          var chosen = list.SelectedItem;
          list.ItemsSource = _models.Where(m => m.Contains(filter.Text.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
          list.SelectedItem = chosen;
        };
        listWrap.Children.Add(filter);
      }
      listWrap.Children.Add(_ui.Card(list, 4));
      body.Add(_ui.Field($"模型（共 {_models.Count} 个）", listWrap, "这个渠道的全部模型都会加入，这里选的用来测试连接。"));
    }

    var makeDefault = new CheckBox { Content = "设为默认模型", IsChecked = _makeDefault };
    var save = _ui.Primary("测试并保存");
    var anyway = _ui.Button("仍然保存", "OutlineButton");
    anyway.Visibility = Visibility.Collapsed;
    body.Add(makeDefault);
    body.Add(status);
    // The checkbox state is stored so that coming back to this step keeps it.
    save.Click += async delegate { _makeDefault = makeDefault.IsChecked == true; await _ui.Busy(save, "正在测试…", status, TestAndSaveAsync); };
    // "Save anyway" skips the test; it is only revealed after a failed test.
    anyway.Click += async delegate { await _ui.Busy(anyway, "正在保存…", status, () => SaveAsync(Chosen())); };
    if (typed != null) typed.TextChanged += delegate { Enabled(); };
    if (list != null) list.SelectionChanged += delegate { Enabled(); };
    Enabled();
    body.Add(Actions(_ui.Button("上一步", "OutlineButton", delegate { KeyStep(); }), anyway, save));
    Show([.. body]);

    // In manual mode the text box wins; otherwise the selected list item is used, and the result
    // is trimmed.
    string Chosen() { var chosen = (typed?.Text ?? list?.SelectedItem as string ?? "").Trim(); return chosen; }
    void Enabled() => save.IsEnabled = anyway.IsEnabled = Chosen().Length > 0;

    async Task TestAndSaveAsync()
    {
      _ui.Say(status, "");
      var model = Chosen();
      var test = await _local.Invoke(new { type = "test_provider", provider = Draft(), model });
      // A failed test does not throw; it shows the error and offers saving anyway.
      if (!Ui.Bool(test, "ok"))
      {
        _ui.Say(status, $"✗ {Ui.Str(test, "error")}", ok: false);
        anyway.Visibility = Visibility.Visible;
        return;
      }
      var reply = Ui.Str(test, "reply");
      _ui.Say(status, $"✓ 连接成功，模型回复：{(reply.Length > 0 ? reply : "（空）")}");
      await SaveAsync(model);
    }

    async Task SaveAsync(string model)
    {
      // 渠道带上它的全部模型（已有预置/已填写的 + 官方拉到的）再选一个作默认。
      var providerModels = _chosen is var c && c is { } cv ? Ui.Strings(cv, "models") : [];
      // For example, provider ["a"], listed fetch ["a","b"] and model "c" give ["a","b","c"].
      // Order is kept and duplicates are removed.
      var models = providerModels.Concat(_listed ? _models : []).Append(model).Distinct().ToArray();
      // defaultModel is null when the checkbox is unticked.
      var result = await _local.Invoke(new { type = "save_provider", provider = Draft(), models, defaultModel = makeDefault.IsChecked == true ? model : null });
      // Empty strings in the save result are reported as null.
      Done?.Invoke(Ui.Str(result, "model") is { Length: > 0 } m ? m : null,
                   Ui.Str(result, "note") is { Length: > 0 } note ? note : null);
    }
  }

  /// <summary>
  /// A custom draft carries id, protocol and URL; a listed provider is identified by its id alone.
  /// An empty key is sent as null.
  /// </summary>
  private object Draft() => _custom
    ? (object)new { id = _customId, api = _customApi, baseUrl = _customUrl, apiKey = _key.Length > 0 ? _key : null }
    : new { id = Ui.Str(_chosen!.Value, "id"), apiKey = _key.Length > 0 ? _key : null };

  /// <summary>
  /// The buttons are placed right-aligned in the order given.
  /// </summary>
  private static StackPanel Actions(params Button[] buttons)
  {
    var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0) };
    foreach (var b in buttons) row.Children.Add(b);
    return row;
  }
}
