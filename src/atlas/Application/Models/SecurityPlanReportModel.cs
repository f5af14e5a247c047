using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The security plan fields the report builder offers; each takes the plan's member of the same name.
    /// </summary>
    public class SecurityPlanReportModel : IReportResponseModel
    {
        [Display(Name = "Security Plan Id")] public int Id { get; set; }
        [Display(Name = "System Name")] public string SystemName { get; set; }
        [Display(Name = "Other Identifier")] public string OtherIdentifier { get; set; }
        public string Version { get; set; }
        public string Status { get; set; }
        [Display(Name = "Overall Categorization")] public string OverallCategorization { get; set; }
        [Display(Name = "System Type")] public string SystemType { get; set; }
        [Display(Name = "System Owner")] public PersonReportModel SystemOwner { get; set; }
    }
}
