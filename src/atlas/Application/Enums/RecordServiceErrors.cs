/*
 * Record operation error messages: an invalid update id, a record not found, an unauthorized
 * update, and no records for the user.
 */
namespace Atlas.Application.Enums;

public static class RecordServiceErrors
{
    public const string DbErrorInvalidUpdateId = "Record Id not valid for update";
    public const string DbErrorRecordNotFound = "Record not found in database";
    public const string DbErrorUnauthorizedForUpdate = "Unauthorized Access Attempt on Record";
    public const string DbErrorNoRecordsForUser = "No records for user";

}
