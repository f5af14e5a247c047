namespace Atlas.Application.Enums;

/// <summary>
/// The status values an assessment takes.
/// </summary>
public static class AssessmentStatus
{
    public const string Draft = nameof(Draft);
    public const string Scheduled = nameof(Scheduled);
    public const string InProgress = "In Progress";
    public const string Complete = nameof(Complete);
    public const string Cancelled = nameof(Cancelled);
}
