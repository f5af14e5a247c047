namespace Atlas.Application.Models
{
    public class QuestionnaireResponseLinkModel
    {
        public string AccessCode { get; set; }
        public string uuid { get; set; }
    }
}
