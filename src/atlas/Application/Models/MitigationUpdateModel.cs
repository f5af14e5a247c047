namespace Atlas.Application.Models
{
    public class MitigationUpdateModel
    {
        public string Description { get; set; }
        public int Id { get; set; }
        public string MitigationType { get; set; }
    }
}
