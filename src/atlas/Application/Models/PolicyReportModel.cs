using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The policy fields the report builder offers; each takes the policy's member of the same name.
    /// </summary>
    public class PolicyReportModel : IReportResponseModel
    {
        [Display(Name = "Policy Id")] public int Id { get; set; }
        public string Title { get; set; }
        [Display(Name = "Policy Number")] public string PolicyNumber { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        [Display(Name = "Policy Type")] public string PolicyType { get; set; }
        public string Version { get; set; }
        [Display(Name = "Date Approved")] public DateTime? DateApproved { get; set; }
        [Display(Name = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [Display(Name = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [Display(Name = "Policy Owner")] public PersonReportModel PolicyOwner { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
