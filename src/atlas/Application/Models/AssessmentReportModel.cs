using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The assessment fields the report builder offers; each takes the assessment's member of the same name.
    /// </summary>
    public class AssessmentReportModel : IReportResponseModel
    {
        [Display(Name = "Assessment Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        [Display(Name = "Assessment Type")] public string AssessmentType { get; set; }
        [Display(Name = "Assessment Result")] public string AssessmentResult { get; set; }
        [Display(Name = "Other Identifier")] public string OtherIdentifier { get; set; }
        [Display(Name = "Planned Start")] public DateTime? PlannedStart { get; set; }
        [Display(Name = "Planned Finish")] public DateTime? PlannedFinish { get; set; }
        [Display(Name = "Actual Finish")] public DateTime? ActualFinish { get; set; }
        [Display(Name = "Due Date")] public DateTime? DueDate { get; set; }
        [Display(Name = "Compliance Score")] public decimal ComplianceScore { get; set; }
        [Display(Name = "Lead Assessor")] public PersonReportModel LeadAssessor { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
