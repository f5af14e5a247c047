namespace Atlas.Application.Models
{
    public class PolicyParameterCreateModel
    {
        public string Default { get; set; }
        public string Name { get; set; }
        public int? PolicyId { get; set; }
        public string Value { get; set; }
    }
}
