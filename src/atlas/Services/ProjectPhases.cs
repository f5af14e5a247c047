namespace atlas.Services
{
    /// <summary>
    /// The phases a project's Phase column holds, as the project service compares them (stored text).
    /// </summary>
    public static class ProjectPhases
    {
        public const string InPlanning = "In Planning";
        public const string InProgress = "In Progress";
        public const string OnHold = "On Hold";
        public const string Complete = "Complete";
    }
}
