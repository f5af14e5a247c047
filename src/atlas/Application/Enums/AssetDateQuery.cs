/*
 * String keys that name which asset date field a query filters or sorts by.
 */
namespace Atlas.Application.Enums;

public static class AssetDateQuery
{
    public const string PurchaseDate = "PurchaseDate";
    public const string EndOfLifeDate = "EndOfLifeDate";
    public const string DateCreated = "DateCreated";
    public const string DateLastUpdated = "DateLastUpdated";
}
