namespace Atlas.Application.Models
{
    public class MitigationCreateModel
    {
        public string Description { get; set; }
        public int? ImplementationId { get; set; }
        public string MitigationType { get; set; }
        public int? RiskId { get; set; }
        public string UUID { get; set; }
    }
}
