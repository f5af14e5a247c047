using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The exception fields the report builder offers; each takes the exception's member of the same name.
    /// </summary>
    public class ExceptionReportModel : IReportResponseModel
    {
        [Display(Name = "Exception Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string Justification { get; set; }
        [Display(Name = "Risk Analysis")] public string RiskAnalysis { get; set; }
        public string Mitigations { get; set; }
        [Display(Name = "Date Submitted")] public DateTime? DateSubmitted { get; set; }
        [Display(Name = "Date Approved")] public DateTime? DateApproved { get; set; }
        [Display(Name = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [Display(Name = "Exception Owner")] public PersonReportModel ExceptionOwner { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
