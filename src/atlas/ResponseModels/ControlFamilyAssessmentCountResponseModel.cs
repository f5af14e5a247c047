namespace Atlas.ResponseModels
{
    /// <summary>
    /// A catalog's control family with its control implementations counted per last assessment result,
    /// one row of SecurityControlService.ControlAssessmentResultsByFamilyAndCatalog's query (its
    /// column aliases).
    /// </summary>
    public class ControlFamilyAssessmentCountResponseModel
    {
        public string Family { get; set; }
        public int PassCount { get; set; }
        public int PartialCount { get; set; }
        public int FailCount { get; set; }
        public int NACount { get; set; }
    }
}
