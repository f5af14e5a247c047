namespace Atlas.Application.Models
{
    public class TagCreateModel : TagBaseModel
    {
        public string OscalRequired { get; set; }
        public string TagColor { get; set; }
        public string TagTextColor { get; set; }
    }
}
