/*
 * Error messages for evidence data operations: a bad update id, evidence not found, an
 * unauthorized update attempt, and no evidence for the user.
 */
namespace Atlas.Application.Enums;

public static class EvidenceServiceErrors
{
    public const string DbErrorInvalidUpdateId = "Evidence Id not valid for update"; 
    public const string DbErrorEvidenceNotFound = "Evidence not found in database";
    public const string DbErrorUnauthorizedForUpdate = "Unauthorized Access Attempt on Evidence";
    public const string DbErrorNoEvidenceForUser = "No evidence for user";
}
