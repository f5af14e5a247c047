namespace Atlas.ResponseModels
{
    /// <summary>
    /// A control owner ("Last,First") with the implementations they own counted per status, one row of
    /// ControlImplementationService.ControlStatusByOwner's query (its column aliases).
    /// </summary>
    public class ControlOwnerStatusResponseModel
    {
        public string Owner { get; set; }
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
