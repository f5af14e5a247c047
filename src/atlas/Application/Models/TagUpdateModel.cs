namespace Atlas.Application.Models
{
    public class TagUpdateModel : TagBaseModel
    {
        public int Id { get; set; }
        public string OscalRequired { get; set; }
        public string TagColor { get; set; }
        public string TagTextColor { get; set; }
    }
}
