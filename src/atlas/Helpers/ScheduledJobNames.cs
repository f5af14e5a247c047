namespace atlas.Helpers
{
    /// <summary>
    /// The names scheduled jobs record their runs under (ScheduledJobRuns.JobName), so a job runs once a day.
    /// </summary>
    public static class ScheduledJobNames
    {
        public const string QuestionnaireRecurringAssignment = "QuestionnaireRecurringAssignment";
        public const string CheckReportEmailSubscriptions = "CheckReportEmailSubscriptions";
    }
}
