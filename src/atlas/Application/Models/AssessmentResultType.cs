namespace Atlas.Application.Models
{
    /// <summary>
    /// One assessment result of a control implementation, with the control it was taken on
    /// (ControlImplementationService.GetAssessmentResultsByParent).
    /// </summary>
    public class AssessmentResultType
    {
        public int Id { get; set; }
        public int AssessmentId { get; set; }
        public string StatusColumn { get; set; }
        public string Result { get; set; }
        public string DisplayName { get; set; }
        public string FamilyDescription { get; set; }
        public string AssessedOn { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public ControlObject Control { get; set; }
    }
}
