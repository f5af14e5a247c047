/*
 * Display names for the asset report types, with the spaces kept in each value.
 */
namespace Atlas.Application.Enums;

public static class AssetReportType
{
    public const string MostRecentPurchases = "Most Recent Purchases";
    public const string ExpiredAssets = "Expired Assets";
}
