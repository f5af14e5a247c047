using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The continuous monitoring assessment fields the report builder offers; each takes the assessment's member of the same name.
    /// </summary>
    public class MasterAssessmentsReportModel : IReportResponseModel
    {
        [Display(Name = "Master Assessment Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        [Display(Name = "Planned Start")] public DateTime PlannedStart { get; set; }
        [Display(Name = "Planned Finish")] public DateTime PlannedFinish { get; set; }
        [Display(Name = "Actual Finish")] public DateTime? ActualFinish { get; set; }
        [Display(Name = "Percent Complete")] public decimal PercentComplete { get; set; }
        [Display(Name = "Compliance Score")] public decimal ComplianceScore { get; set; }
        [Display(Name = "Lead Assessor")] public PersonReportModel LeadAssessor { get; set; }
    }
}
