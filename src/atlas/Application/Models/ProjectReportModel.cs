using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The project fields the report builder offers; each takes the project's member of the same name.
    /// </summary>
    public class ProjectReportModel : IReportResponseModel
    {
        [Display(Name = "Project Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string Phase { get; set; }
        [Display(Name = "Other Id")] public string OtherID { get; set; }
        [Display(Name = "Start Date")] public DateTime? StartDate { get; set; }
        [Display(Name = "End Date")] public DateTime? EndDate { get; set; }
        [Display(Name = "Actual Finish")] public DateTime? ActualFinish { get; set; }
        [Display(Name = "Percent Complete")] public int PercentComplete { get; set; }
        public decimal Budget { get; set; }
        [Display(Name = "Actual Costs")] public decimal ActualCosts { get; set; }
        [Display(Name = "Project Manager")] public PersonReportModel ProjectManager { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
