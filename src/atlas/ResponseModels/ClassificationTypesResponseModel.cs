namespace Atlas.ResponseModels
{
    public class ClassificationTypesResponseModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Confidentiality { get; set; }
        public string Integrity { get; set; }
        public string Family { get; set; }
        public string Identifier { get; set; }
        public string Availability { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPublic { get; set; }
    }
}
