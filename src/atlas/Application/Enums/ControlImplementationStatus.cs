namespace Atlas.Application.Enums;

/// <summary>
/// Control implementation statuses the plan summaries look for by name.
/// </summary>
public enum ControlImplementationStatus
{
    PartiallyImplemented,
    Planned
}
