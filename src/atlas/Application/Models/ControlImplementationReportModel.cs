using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The control implementation fields the report builder offers; each takes the implementation's member of the same name.
    /// </summary>
    public class ControlImplementationReportModel : IReportResponseModel
    {
        [Display(Name = "Control Implementation Id")] public int Id { get; set; }
        [Display(Name = "Control Identifier")] public string UniqueControlIdentifier { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        [Display(Name = "Implementation Status")] public string ImplementationStatus { get; set; }
        public string Responsibility { get; set; }
        public string Implementation { get; set; }
        [Display(Name = "Last Assessment Result")] public string LastAssessmentResult { get; set; }
        [Display(Name = "Date Last Assessed")] public DateTime? DateLastAssessed { get; set; }
        [Display(Name = "Next Assessment Due Date")] public DateTime? NextAssessmentDueDate { get; set; }
        [Display(Name = "Control Owner")] public PersonReportModel ControlOwner { get; set; }
    }
}
