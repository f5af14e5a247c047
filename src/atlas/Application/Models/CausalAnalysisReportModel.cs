using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The causal analysis fields the report builder offers; each takes the analysis's member of the same name.
    /// </summary>
    public class CausalAnalysisReportModel : IReportResponseModel
    {
        [Display(Name = "Causal Analysis Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public string Category { get; set; }
        public string Significance { get; set; }
        [Display(Name = "Problem Statement")] public string ProblemStatement { get; set; }
        [Display(Name = "Root Cause")] public string RootCause { get; set; }
        [Display(Name = "Repeat Event")] public bool RepeatEvent { get; set; }
        [Display(Name = "Date Opened")] public DateTime DateOpened { get; set; }
        [Display(Name = "Date Due")] public DateTime? DateDue { get; set; }
        [Display(Name = "Date Completed")] public DateTime? DateCompleted { get; set; }
        [Display(Name = "Lead Analyst")] public PersonReportModel LeadAnalyst { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
