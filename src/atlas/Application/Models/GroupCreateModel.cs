namespace Atlas.Application.Models
{
    public class GroupCreateModel
    {
        public bool Activated { get; set; }
        public string Name { get; set; }
    }
}
