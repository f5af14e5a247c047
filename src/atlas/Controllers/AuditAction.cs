namespace atlas.Controllers;

/// <summary>
/// Audit-log actions named with nameof() where a controller writes the history entry itself; the
/// history service stores the name as the entry's action text.
/// </summary>
public enum AuditAction
{
    View
}
