/*
 * Names the audit action kinds as fixed integer codes with uneven spacing.
 */
namespace Atlas.Application.Enums;

public class AuditLog
{

    public enum AuditTypes
    {
        Update = 1,
        View = 5,
        Create = 10,
        Delete = 15
    }
}
