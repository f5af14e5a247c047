namespace atlas.Models
{
    public partial class SecurityPlanControlPartMappings
    {
        public int Id { get; set; }
        public int SecurityPlanId { get; set; }
        public int ParentId { get; set; }
        public int TenantsId { get; set; }
    }
}
