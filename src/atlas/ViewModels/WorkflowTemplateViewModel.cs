namespace atlas.ViewModels
{
    /// <summary>
    /// A workflow template as the workflow pages show it.
    /// </summary>
    public class WorkflowTemplateViewModel
    {
        public int Id { get; set; }
        public string AtlasModule { get; set; }
        public string Name { get; set; }
        public string ServiceLevelAgreement { get; set; }
        public string Status { get; set; }
        public bool IsPublic { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
