using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The data call fields the report builder offers; each takes the data call's member of the same name.
    /// </summary>
    public class DataCallReportModel : IReportResponseModel
    {
        [Display(Name = "Data Call Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        [Display(Name = "Other Tracking Number")] public string OtherTrackingNumber { get; set; }
        [Display(Name = "Date Requested")] public DateTime DateRequested { get; set; }
        [Display(Name = "Date Due")] public DateTime DateDue { get; set; }
        [Display(Name = "Date Completed")] public DateTime? DateCompleted { get; set; }
        [Display(Name = "Data Call Lead")] public PersonReportModel DataCallLead { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
