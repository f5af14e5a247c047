namespace atlas.Models
{
    public partial class PolicyRequirement
    {
        public int Id { get; set; }
        public int PolicyId { get; set; }
        public int RequirementId { get; set; }
        public int TenantsId { get; set; }
    }
}
