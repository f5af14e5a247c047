namespace Atlas.Desktop.Settings;

/// <summary>The general settings to change; those left null are not sent and stay as they are.</summary>
public sealed class GeneralSettingsRequest
{
    public string? UiFont { get; init; }
    public string? CodeFont { get; init; }
    public bool? TeamEnabled { get; init; }
}
