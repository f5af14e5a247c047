using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The security control fields the report builder offers; each takes the control's member of the same name.
    /// </summary>
    public class SecurityControlReportModel : IReportResponseModel
    {
        [Display(Name = "Security Control Id")] public int Id { get; set; }
        [Display(Name = "Control Id")] public string ControlId { get; set; }
        public string Title { get; set; }
        public string Family { get; set; }
        public string Description { get; set; }
        [Display(Name = "Control Type")] public string ControlType { get; set; }
        public string Identifier { get; set; }
        public string Version { get; set; }
        [Display(Name = "Practice Level")] public string PracticeLevel { get; set; }
        public string Criticality { get; set; }
        public decimal Weight { get; set; }
    }
}
