/*
 * Generic data-access error messages: a missing record, an unauthorized access attempt, and no
 * records for the user.
 */
namespace Atlas.Application.Enums;

public static class ServiceErrors
{
    public const string DbErrorRecordNotFound = "Record not found in the database";
    public const string DbErrorUnauthorizedAccess = "Unauthorized access attempt";
    public const string DbErrorNoRecordsForUser = "No records for user";

}
