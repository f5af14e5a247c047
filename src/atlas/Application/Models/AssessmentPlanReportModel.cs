using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The assessment plan fields the report builder offers; each takes the plan's member of the same name.
    /// </summary>
    public class AssessmentPlanReportModel : IReportResponseModel
    {
        [Display(Name = "Assessment Plan Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        [Display(Name = "Functional Area")] public string FunctionalArea { get; set; }
        public string Facility { get; set; }
        public string Organization { get; set; }
        [Display(Name = "Lead Assessor")] public string LeadAssessor { get; set; }
        [Display(Name = "Report Author")] public string ReportAuthor { get; set; }
        [Display(Name = "Security Plan")] public string SecurityPlan { get; set; }
        [Display(Name = "Date Created")] public DateTime? DateCreated { get; set; }
        [Display(Name = "Plan Owner")] public PersonReportModel PlanOwner { get; set; }
    }
}
