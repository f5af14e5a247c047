namespace Atlas.Application.Models
{
    public class TagBaseModel
    {
        public string TagType { get; set; }
        public string Title { get; set; }
    }
}
