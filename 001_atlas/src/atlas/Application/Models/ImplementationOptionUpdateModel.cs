namespace Atlas.Application.Models
{
    public class ImplementationOptionUpdateModel
    {
        public string Acceptability { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ObjectiveId { get; set; }
        public string OtherId { get; set; }
        public bool Restricted { get; set; }
        public int? RestrictedSecurityPlanId { get; set; }
        public int? SecurityControlId { get; set; }
    }
}
