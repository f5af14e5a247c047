using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The change fields the report builder offers; each takes the change's member of the same name.
    /// </summary>
    public class ChangeReportModel : IReportResponseModel
    {
        [Display(Name = "Change Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        [Display(Name = "Change Type")] public string ChangeType { get; set; }
        public string Priority { get; set; }
        [Display(Name = "Outage Required")] public string OutageRequired { get; set; }
        [Display(Name = "Date Requested")] public DateTime DateRequested { get; set; }
        [Display(Name = "Start Change Window")] public DateTime StartChangeWindow { get; set; }
        [Display(Name = "End Change Window")] public DateTime EndChangeWindow { get; set; }
        [Display(Name = "Date Change Approved")] public DateTime? DateChangeApproved { get; set; }
        [Display(Name = "Date Work Completed")] public DateTime? DateWorkCompleted { get; set; }
        [Display(Name = "Change Owner")] public PersonReportModel ChangeOwner { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
