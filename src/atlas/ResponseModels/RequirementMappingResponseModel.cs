namespace Atlas.ResponseModels
{
    public class RequirementMappingResponseModel
    {
        public int Id { get; set; }
        public int? RequirementId { get; set; }
        public int? ControlId { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
