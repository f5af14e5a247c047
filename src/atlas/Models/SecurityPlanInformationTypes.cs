namespace atlas.Models
{
    public partial class SecurityPlanInformationTypes
    {
        public int Id { get; set; }
        public int SecurityPlanId { get; set; }
        public int TenantsId { get; set; }
    }
}
