namespace Atlas.Application.Models
{
    public class TagMappingUpdateModel
    {
        public int Id { get; set; }
        public string ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TagId { get; set; }
    }
}
