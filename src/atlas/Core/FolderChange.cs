namespace Atlas.Core;

/// <summary>
/// A folder that grew or shrank between two saved scans. Path is relative to the scanned root,
/// empty for the root itself; Before or After is 0 where the folder was not saved in that scan.
/// </summary>
public sealed class FolderChange
{
    public string Path = "";
    public long Before, After;
    public long Delta => After - Before;
}
