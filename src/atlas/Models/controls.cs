namespace atlas.Models
{
    public partial class controls
    {
        public int Id { get; set; }
        public int systemSecurityPlanId { get; set; }
        public int tenantId { get; set; }
    }
}
