namespace Atlas.Application.Models
{
    public class QuestionnaireResponseBatchDeleteModel
    {
        public string Ids { get; set; }
    }
}
