using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The questionnaire response fields the report builder offers; each takes the response's member of the same name.
    /// </summary>
    public class QuestionnaireInstanceReportModel : IReportResponseModel
    {
        [Display(Name = "Questionnaire Response Id")] public int Id { get; set; }
        public string Title { get; set; }
        [Display(Name = "Questionnaire Id")] public int ParentQuestionnaireId { get; set; }
        [Display(Name = "Due Date")] public DateTime? DueDate { get; set; }
        public int Score { get; set; }
        public string Grade { get; set; }
        public string Recurrence { get; set; }
        [Display(Name = "Active")] public bool ActiveStatus { get; set; }
        public PersonReportModel Assignee { get; set; }
    }
}
