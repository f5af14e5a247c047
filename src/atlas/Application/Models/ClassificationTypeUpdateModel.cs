namespace Atlas.Application.Models
{
    public class ClassificationTypeUpdateModel : ClassificationTypeBaseModel
    {
        public int Id { get; set; }
    }
}
