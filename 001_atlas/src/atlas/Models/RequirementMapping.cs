namespace atlas.Models
{
    public partial class RequirementMapping
    {
        public int Id { get; set; }
        public virtual Requirement Requirement { get; set; }
        public int? RequirementId { get; set; }
        public int? ControlId { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual security_controls Control { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
