using System.Linq;
using System.Text.Json;

namespace Atlas.Desktop;

// User-chosen look and behaviour. One shared record, read by each piece of UI
// that needs it rather than copied out of it.
//
// Only what the user picked is stored. Anything missing, garbled, or set to a
// value this build does not know falls back to the default, and a file that
// cannot be read is logged rather than thrown.
public sealed class Prefs : Observable
{
    public static Prefs Current { get; } = new();

    private string _theme = "system";            // system | light | dark
    private string _fontSize = "normal";         // small | normal | large
    private string _width = "normal";            // normal | wide
    private string _sendKey = "enter";           // enter | ctrl
    private bool   _wrapCode;                    // wrap long code lines
    private bool   _thinkingOpen;
    private bool   _autoPreview = true;
    private bool   _systemNotify = true;
    private bool   _sidebarOpen = true;
    private string _uiFont = "";                 // "" = the default face
    private string _codeFont = "";               // "" = the default code face

    public string Theme { get => _theme; set => Save(ref _theme, value); }
    public string FontSize
    {
        get => _fontSize;
        set
        {
            Save(ref _fontSize, value);
            // These two are derived from the font size and have no setter of their own, so their
            // change must be raised here.
            Changed(nameof(ChatSize));
            Changed(nameof(ChatLineHeight));
        }
    }
    public string Width { get => _width; set => Save(ref _width, value); }
    public string SendKey { get => _sendKey; set => Save(ref _sendKey, value); }
    public bool WrapCode { get => _wrapCode; set => Save(ref _wrapCode, value); }
    public bool ThinkingOpen { get => _thinkingOpen; set => Save(ref _thinkingOpen, value); }
    public bool AutoPreview { get => _autoPreview; set => Save(ref _autoPreview, value); }
    public bool SystemNotify { get => _systemNotify; set => Save(ref _systemNotify, value); }
    /// <summary>
    /// Stored trimmed, so a name padded with spaces compares equal to the bare name.
    /// </summary>
    public string UiFont { get => _uiFont; set => Save(ref _uiFont, value.Trim()); }
    public string CodeFont { get => _codeFont; set => Save(ref _codeFont, value.Trim()); }
    public bool SidebarOpen { get => _sidebarOpen; set => Save(ref _sidebarOpen, value); }

    // Message font size and line height, and the code size, all follow the
    // font-size setting.
    public double ChatSize => _fontSize switch { "small" => 14, "large" => 16.5, _ => 15 };
    /// <summary>
    /// For example, normal gives 15 × 1.65 = 24.75, which rounds to 25. Small gives 23.1, which
    /// rounds to 23.
    /// </summary>
    public double ChatLineHeight => System.Math.Round(ChatSize * 1.65);
    /// <summary>
    /// Code text is 13 at the normal size and scales with it. Small gives 12.1 and large gives
    /// 14.3.
    /// </summary>
    public double CodeSize => System.Math.Round(13.0 * ChatSize / 15.0, 1);

    private string _path = System.IO.Path.Combine(
        System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
        "Atlas", "preferences.json");
    private static readonly JsonSerializerOptions Json = new()
    { PropertyNameCaseInsensitive = true, PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
    /// <summary>
    /// The trailing parameters default to null, and null means "keep the current value" when
    /// loading.
    /// </summary>
    private sealed record Saved(string? Theme, string? FontSize, string? Width, string? SendKey,
        bool? WrapCode, bool? ThinkingOpen, bool? AutoPreview, bool? SystemNotify,
        bool? SidebarOpen = null, string? UiFont = null, string? CodeFont = null);

    public void Load(string? path)
    {
        // A null path keeps the file location already in use, which defaults to the user's local
        // application data folder.
        if (path != null) _path = path;
        try
        {
            // With no file yet, every setting keeps its current value.
            if (!System.IO.File.Exists(_path)) return;
            // Fields are assigned directly, bypassing Save, so loading neither writes the file
            // back nor raises change notifications.
            var saved = JsonSerializer.Deserialize<Saved>(System.IO.File.ReadAllText(_path), Json);
            if (saved is null) return;
            // A value outside the allowed list keeps the current setting rather than adopting the
            // stored string.
            _theme     = Pick(saved.Theme,    _theme, "system", "light", "dark");
            _fontSize  = Pick(saved.FontSize, _fontSize, "small", "normal", "large");
            _width     = Pick(saved.Width,    _width, "normal", "wide");
            _sendKey   = Pick(saved.SendKey,  _sendKey, "enter", "ctrl");
            // A missing boolean keeps its current value; only an explicit true or false replaces
            // it.
            _wrapCode      = saved.WrapCode      ?? _wrapCode;
            _thinkingOpen  = saved.ThinkingOpen  ?? _thinkingOpen;
            _autoPreview   = saved.AutoPreview   ?? _autoPreview;
            _systemNotify  = saved.SystemNotify  ?? _systemNotify;
            _sidebarOpen   = saved.SidebarOpen   ?? _sidebarOpen;
            // Unlike the other settings, a missing or rejected font resets to "" (the default
            // face), not to the current value.
            _uiFont        = FontName(saved.UiFont);
            _codeFont      = FontName(saved.CodeFont);
        }
        catch (System.Exception ex) { Log.Write("preferences not read: " + ex.Message); }
    }

    // A face name the renderer knows: empty, or short. Anything else falls back to
    // the default rather than being put straight into a text-format attribute.
    private static string FontName(string? value) => value is { Length: > 0 and <= 100 } ? value.Trim() : "";

    private static string Pick(string? value, string fallback, params string[] allowed) =>
        value != null && allowed.Contains(value) ? value : fallback;

    private void Save<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string? name = null)
    {
        // Setting an equal value does nothing: no write and no notification.
        if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value)) return;
        field = value;
        try
        {
            // The file is rewritten in full from every field on each change, not just the one that
            // changed.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_path)!);
            System.IO.File.WriteAllText(_path, JsonSerializer.Serialize(
                new Saved(_theme, _fontSize, _width, _sendKey, _wrapCode, _thinkingOpen, _autoPreview, _systemNotify, _sidebarOpen, _uiFont, _codeFont), Json));
        }
        catch (System.Exception ex) { Log.Write("preferences not saved: " + ex.Message); }
        // Listeners are told even when the write failed, so the UI matches the in-memory value for
        // this session.
        Changed(name);
    }
}
