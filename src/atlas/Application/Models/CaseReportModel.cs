using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The case fields the report builder offers; each takes the case's member of the same name.
    /// </summary>
    public class CaseReportModel : IReportResponseModel
    {
        [Display(Name = "Case Id")] public int Id { get; set; }
        public string Title { get; set; }
        [Display(Name = "Case Number")] public string CaseNumber { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        [Display(Name = "Reported By")] public string ReportedBy { get; set; }
        [Display(Name = "Date Reported")] public DateTime DateReported { get; set; }
        [Display(Name = "Date Resolved")] public DateTime? DateResolved { get; set; }
        [Display(Name = "Case Worker")] public PersonReportModel CaseWorker { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
