using System.Reflection;

namespace Atlas.Core;

/// <summary>
/// The licence check. A licence is a file in Paths.LicenceDir; without one that checks out, Atlas is
/// the free version and the parts that need a licence (What changed) stay locked.
/// </summary>
public static class Licensing
{
    /// <summary>The licence file a purchase places in Atlas's data folder.</summary>
    public static string KeyFile => Path.Combine(Paths.LicenceDir, "licence.key");

    public static string Version =>
        Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "unknown";

    public static LicenceState Status
    {
        get
        {
            try
            {
                if (!File.Exists(KeyFile)) return LicenceState.None;
                return Verify(File.ReadAllText(KeyFile)) ? LicenceState.Full : LicenceState.Invalid;
            }
            catch (Exception e) { Log.Write($"Licence: {e.Message}"); return LicenceState.Invalid; }
        }
    }

    public static bool Full => Status == LicenceState.Full;

    /// <summary>
    /// This build carries no key to check a licence against, so no licence file is ever taken as
    /// valid: the check stays in force and refuses.
    /// </summary>
    private static bool Verify(string licence) => false;

    public static string ShortLabel(LicenceState state) => state switch
    {
        LicenceState.Full => "Licensed: everything is unlocked",
        LicenceState.Invalid => "The licence file could not be verified. Free version: What changed needs a licence.",
        _ => "Free version. What changed needs a licence.",
    };
}
