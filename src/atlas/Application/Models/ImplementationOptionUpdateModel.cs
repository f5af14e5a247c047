namespace Atlas.Application.Models
{
    public class ImplementationOptionUpdateModel : ImplementationOptionBaseModel
    {
        public int Id { get; set; }
        public string OtherId { get; set; }
        public bool Restricted { get; set; }
        public int? RestrictedSecurityPlanId { get; set; }
    }
}
