using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The incident fields the report builder offers; each takes the incident's member of the same name.
    /// </summary>
    public class IncidentReportModel : IReportResponseModel
    {
        [Display(Name = "Incident Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string Severity { get; set; }
        public string Phase { get; set; }
        [Display(Name = "Attack Vector")] public string AttackVector { get; set; }
        [Display(Name = "Detection Method")] public string DetectionMethod { get; set; }
        [Display(Name = "Date Detected")] public DateTime? DateDetected { get; set; }
        [Display(Name = "Date Resolved")] public DateTime? DateResolved { get; set; }
        public decimal Cost { get; set; }
        [Display(Name = "Incident POC")] public PersonReportModel IncidentPOC { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
