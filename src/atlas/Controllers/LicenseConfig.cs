namespace atlas.Controllers;

/// <summary>
/// Body of POST /api/config/encrypt: the stored licence key as it is now (original) and the
/// system's UUID, which must both match the stored configuration before the encrypted form
/// replaces the key.
/// </summary>
public class LicenseConfig
{
    public string original { get; set; }
    public string guid { get; set; }
    public string encrypted { get; set; }
}
