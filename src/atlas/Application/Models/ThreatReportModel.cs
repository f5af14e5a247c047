using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The threat fields the report builder offers; each takes the threat's member of the same name.
    /// </summary>
    public class ThreatReportModel : IReportResponseModel
    {
        [Display(Name = "Threat Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        [Display(Name = "Threat Type")] public string ThreatType { get; set; }
        public string Source { get; set; }
        [Display(Name = "Target Type")] public string TargetType { get; set; }
        public bool Exploitable { get; set; }
        public bool Investigated { get; set; }
        [Display(Name = "Date Identified")] public DateTime? DateIdentified { get; set; }
        [Display(Name = "Date Resolved")] public DateTime? DateResolved { get; set; }
        [Display(Name = "Threat Owner")] public PersonReportModel ThreatOwner { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
