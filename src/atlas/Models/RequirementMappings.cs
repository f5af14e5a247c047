namespace atlas.Models
{
    public partial class RequirementMappings
    {
        public int Id { get; set; }
        public virtual Requirement Requirement { get; set; }
        public int? RequirementId { get; set; }
        public int? ControlId { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual security_controls Control { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string UUID { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
