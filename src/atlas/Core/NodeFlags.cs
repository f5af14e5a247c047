namespace Atlas.Core;

[Flags]
public enum NodeFlags : byte
{
    None = 0,
    Denied = 1,        // the folder could not be listed
    Reparse = 2,       // a junction or symlink: never followed
    /// <summary>
    /// Pseudo is set by code outside this file.
    /// </summary>
    Pseudo = 4,
}
