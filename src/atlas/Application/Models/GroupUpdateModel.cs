namespace Atlas.Application.Models
{
    public class GroupUpdateModel
    {
        public bool Activated { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
