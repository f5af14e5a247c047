namespace Atlas.Core;

/// <summary>Where Atlas stands with its licence.</summary>
public enum LicenceState
{
    None,      // no licence file: the free version
    Invalid,   // a licence file that does not check out
    Full,      // a licence that checks out: everything is unlocked
}
