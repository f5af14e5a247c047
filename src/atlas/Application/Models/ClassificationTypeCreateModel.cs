namespace Atlas.Application.Models
{
    public class ClassificationTypeCreateModel : ClassificationTypeBaseModel
    {

    }
}
