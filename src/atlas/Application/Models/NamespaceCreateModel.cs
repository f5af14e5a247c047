namespace Atlas.Application.Models
{
    public class NamespaceCreateModel
    {
        public int? ParameterId { get; set; }
        public int? ParentNamespaceId { get; set; }
        public string UUID { get; set; }
    }
}
