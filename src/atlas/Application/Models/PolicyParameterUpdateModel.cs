namespace Atlas.Application.Models
{
    public class PolicyParameterUpdateModel
    {
        public string Default { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
