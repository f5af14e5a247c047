namespace Atlas.Application.Enums;

/// <summary>
/// What an assessment's ParentAssessmentId refers to (assessments.ParentAssessmentType): an
/// assessment schedule, a risk, or another assessment (a subassessment).
/// </summary>
public static class AssessmentParentTypes
{
    public const string Schedule = "schedules";
    public const string Risk = "risks";
    public const string Assessment = "assessments";
}
