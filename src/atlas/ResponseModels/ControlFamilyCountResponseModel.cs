namespace Atlas.ResponseModels
{
    /// <summary>
    /// A catalog's control family with its control implementations counted per status, one row of
    /// SecurityControlService.ControlStatusByFamilyAndCatalog's query (its column aliases).
    /// </summary>
    public class ControlFamilyCountResponseModel
    {
        public string Family { get; set; }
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
