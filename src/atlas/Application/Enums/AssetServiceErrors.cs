/*
 * Error message texts for asset data operations: an invalid update id, an asset not found, an
 * unauthorized update, and a user with no assets.
 */
namespace Atlas.Application.Enums;

public static class AssetServiceErrors
{
    public const string DbErrorInvalidUpdateId = "Asset Id not valid for update"; 
    public const string DbErrorAssetNotFound = "Asset not found in database";
    public const string DbErrorUnauthorizedForUpdate = "Unauthorized Access Attempt on Asset";
    public const string DbErrorNoAssetsForUser = "No assets for user";

}
