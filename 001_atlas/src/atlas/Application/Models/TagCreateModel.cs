namespace Atlas.Application.Models
{
    public class TagCreateModel
    {
        public string OscalRequired { get; set; }
        public string TagColor { get; set; }
        public string TagTextColor { get; set; }
        public string TagType { get; set; }
        public string Title { get; set; }
    }
}
