namespace Atlas.Application.Enums;

/// <summary>
/// How often a report subscription is sent (ReportSubscription.Recurrence).
/// </summary>
public static class ReportSubscriptionAssignmentTypes
{
    public const string Daily = nameof(Daily);
    public const string Weekly = nameof(Weekly);
    public const string Monthly = nameof(Monthly);
    public const string Quarterly = nameof(Quarterly);
}
