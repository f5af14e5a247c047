namespace Atlas.ResponseModels
{
    /// <summary>
    /// One control of a family with its implementations counted per last assessment result, one row of
    /// SecurityControlService.ControlDrilldownByFamilyAssessmentAndCatalog's query (its column
    /// aliases).
    /// </summary>
    public class ControlDrilldownAssessmentCountResponseModel
    {
        public string ControlId { get; set; }
        public string Title { get; set; }
        public string SortId { get; set; }
        public int Id { get; set; }
        public int PassCount { get; set; }
        public int PartialCount { get; set; }
        public int FailCount { get; set; }
        public int NACount { get; set; }
    }
}
