namespace Atlas.ResponseModels
{
    public class ControlImplementationDrilldownData
    {
        public string ControlId { get; set; }
        public string ControlOwner { get; set; }
        public string ControlOwnerId { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public int Id { get; set; }
        public string LastAssessmentResult { get; set; }
        public int? ParentId { get; set; }
        public string ParentModule { get; set; }
        public string SortId { get; set; }
        public string Status { get; set; }
        public int TestCount { get; set; }
        public string Title { get; set; }
        public decimal Weight { get; set; }
    }
}
