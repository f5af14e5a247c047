namespace Atlas.Application.Enums;

/// <summary>
/// The assessment type values the services look for.
/// </summary>
public static class AssessmentType
{
    public const string LightningAssessment = "Lightning Assessment";
}
