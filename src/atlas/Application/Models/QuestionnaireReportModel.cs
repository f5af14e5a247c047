using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The questionnaire fields the report builder offers; each takes the questionnaire's member of the same name.
    /// </summary>
    public class QuestionnaireReportModel : IReportResponseModel
    {
        [Display(Name = "Questionnaire Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public bool Active { get; set; }
        [Display(Name = "Scoring Enabled")] public bool EnableScoring { get; set; }
        [Display(Name = "Login Required")] public bool LoginRequired { get; set; }
        [Display(Name = "Date Created")] public DateTime? DateCreated { get; set; }
        public PersonReportModel Owner { get; set; }
    }
}
