/*
 * Asset drill-down labels. nameof makes Purchased equal to "Purchased", and End of Life keeps its
 * spaces.
 */
namespace Atlas.Application.Enums;

public static class AssetDrillDownCategory
{
    public const string Purchased = nameof(Purchased);
    public const string EndOfLife = "End of Life";
}
