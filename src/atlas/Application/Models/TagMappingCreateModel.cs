namespace Atlas.Application.Models
{
    public class TagMappingCreateModel
    {
        public string ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TagId { get; set; }
    }
}
