namespace Atlas.ResponseModels
{
    public class ImplementationOptionResponseModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? SecurityControlId { get; set; }
        public string UUID { get; set; }
        public string Acceptability { get; set; }
        public string OtherId { get; set; }
        public int? ObjectiveId { get; set; }
        public bool Restricted { get; set; }
        public int? RestrictedSecurityPlanId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string OptionText { get; set; }
        public bool IsPublic { get; set; }
    }
}
