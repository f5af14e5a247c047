/*
 * Shared message constants for repository failures. As const strings, their values are compiled
 * into calling code, so changing one requires recompiling its users.
 */
namespace Atlas.Repositories;

public static class RepositoryErrors
{
    public const string DbErrorInvalidUpdateId = "ID not valid for update";
    public const string DbErrorRecordNotFound = "Record not found in database";
    public const string DbErrorUnauthorizedForUpdate = "Unauthorized update attempt";
    public const string DbErrorUnauthorizedForDelete = "Unauthorized delete attempt";
    public const string DbErrorNoRecordsForUser = "No records for user";
}
