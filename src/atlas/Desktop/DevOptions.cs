namespace Atlas.Desktop;

/// <summary>
/// Command-line switches, mostly for development and screenshots:
/// <c>Atlas.exe [--prefs FILE] [--resume SESSION_FILE | --open FOLDER [--model PROVIDER/MODEL] [--send TEXT] [--profile NAME]]
/// [--settings TAB] [--attach FILE] [--top] [--changes] [--flow] [--page N] [--theme light|dark] [--auto-allow]</c>.
/// </summary>
public sealed class DevOptions
{
    public string? PrefsFile { get; private set; }
    public string? Resume { get; private set; }
    public string? Open { get; private set; }
    public string? Model { get; private set; }
    public string? Send { get; private set; }
    public string? Profile { get; private set; }
    public string? Settings { get; private set; }
    public string? Attach { get; private set; }
    public bool Top { get; private set; }
    public bool Changes { get; private set; }
    public bool Flow { get; private set; }
    public int? Page { get; private set; }
    public string? Theme { get; private set; }
    public bool AutoAllow { get; private set; }

    /// <summary>Unknown switches are ignored; a switch missing its value is dropped.</summary>
    public static DevOptions Parse(string[] args)
    {
        var options = new DevOptions();
        for (int i = 0; i < args.Length; i++)
        {
            string? Value() => i + 1 < args.Length ? args[++i] : null;
            switch (args[i])
            {
                case "--prefs": options.PrefsFile = Value(); break;
                case "--resume": options.Resume = Value(); break;
                case "--open": options.Open = Value(); break;
                case "--model": options.Model = Value(); break;
                case "--send": options.Send = Value(); break;
                case "--profile": options.Profile = Value(); break;
                case "--settings": options.Settings = Value(); break;
                case "--attach": options.Attach = Value(); break;
                case "--top": options.Top = true; break;
                case "--changes": options.Changes = true; break;
                case "--flow": options.Flow = true; break;
                case "--page": options.Page = int.TryParse(Value(), out var page) ? page : null; break;
                case "--theme": options.Theme = Value(); break;
                case "--auto-allow": options.AutoAllow = true; break;
            }
        }
        return options;
    }
}
