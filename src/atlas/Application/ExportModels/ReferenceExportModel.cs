namespace Atlas.ExportModels
{
    public class ReferenceExportModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public string IdentificationNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public DateTime? DatePublished { get; set; }
        public string ReferenceType { get; set; }
        public string Link { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
    }
}
