namespace Atlas.ResponseModels
{
    /// <summary>
    /// An external catalog with a plan's mapped control implementations counted in all and per status,
    /// one row of ControlExternalMappingService.GetMappingCountsByStatus's query (its column aliases).
    /// </summary>
    public class ExternalMappingResponseModel
    {
        public string Catalog { get; set; }
        public int Total { get; set; }
        public int FullyImplemented { get; set; }
        public int PartiallyImplemented { get; set; }
        public int NotImplemented { get; set; }
        public int NotApplicable { get; set; }
        public int Planned { get; set; }
        public int InRemediation { get; set; }
        public int Inherited { get; set; }
        public int Archived { get; set; }
        public int RiskAccepted { get; set; }
    }
}
