using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The requirement fields the report builder offers; each takes the requirement's member of the same name.
    /// </summary>
    public class RequirementReportModel : IReportResponseModel
    {
        [Display(Name = "Requirement Id")] public int Id { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string Applicability { get; set; }
        public string Reference { get; set; }
        [Display(Name = "Last Assessment Result")] public string LastAssessmentResult { get; set; }
        [Display(Name = "Date Last Assessed")] public DateTime? DateLastAssessed { get; set; }
        [Display(Name = "Due Date")] public DateTime? DueDate { get; set; }
        [Display(Name = "Requirement Owner")] public PersonReportModel RequirementOwner { get; set; }
    }
}
