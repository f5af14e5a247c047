namespace atlas.ViewModels
{
    public class ConMonDeliverableViewModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Description { get; set; }
        public int TenantsId { get; set; }
        public string Activity { get; set; }
        public string Controls { get; set; }
        public string Frequency { get; set; }
        public string Responsibility { get; set; }
        public int? FileId { get; set; }
        public string Tags { get; set; }
        public DateTime? LastUploadDate { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
