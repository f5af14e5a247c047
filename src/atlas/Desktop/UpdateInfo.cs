namespace Atlas.Desktop;

/// <summary>A newer version on offer, as update.json describes it: the version, the installer's address and its SHA-256.</summary>
public sealed record UpdateInfo(Version Version, string Url, string Sha256);
