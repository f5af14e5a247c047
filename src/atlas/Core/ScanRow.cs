namespace Atlas.Core;

/// <summary>One saved scan as the history lists it: when, where, how and how much it found on disk.</summary>
public sealed class ScanRow
{
    public long Id;
    public long Ts;            // Unix seconds
    public string Root = "";
    public string Method = "walk";
    public long Alloc;
    public int Files;
}
