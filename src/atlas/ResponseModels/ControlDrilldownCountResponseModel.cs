namespace Atlas.ResponseModels
{
    /// <summary>
    /// One control of a family with its implementations counted per status, one row of
    /// SecurityControlService.ControlDrilldownByFamilyAndCatalog's query (its column aliases).
    /// </summary>
    public class ControlDrilldownCountResponseModel
    {
        public string ControlId { get; set; }
        public string Title { get; set; }
        public string SortId { get; set; }
        public int Id { get; set; }
        public int FullyCount { get; set; }
        public int PartialCount { get; set; }
        public int NotCount { get; set; }
        public int NACount { get; set; }
        public int RemediationCount { get; set; }
        public int InheritedCount { get; set; }
        public int PlannedCount { get; set; }
        public int ArchivedCount { get; set; }
        public int RiskAcceptedCount { get; set; }
    }
}
