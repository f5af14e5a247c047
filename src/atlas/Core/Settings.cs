namespace Atlas.Core;

/// <summary>The few choices Atlas remembers between runs, kept in the database.</summary>
public sealed class Settings
{
    /// <summary>"system", "light" or "dark".</summary>
    public string Theme = "system";

    /// <summary>The drive or folder scanned last, offered again on the next start.</summary>
    public string? LastLocation;
}
