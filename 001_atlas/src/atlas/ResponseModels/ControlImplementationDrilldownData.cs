namespace Atlas.ResponseModels
{
    public class ControlImplementationDrilldownData
    {
        public int? ControlId { get; set; }
        public string ControlOwner { get; set; }
        public string ControlOwnerId { get; set; }
        public string DateLastAssessed { get; set; }
        public int Id { get; set; }
        public string LastAssessmentResult { get; set; }
        public int? ParentId { get; set; }
        public string ParentModule { get; set; }
        public int? SortId { get; set; }
        public string Status { get; set; }
        public int TestCount { get; set; }
        public string Title { get; set; }
        public int Weight { get; set; }
    }
}
