using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The issue fields the report builder offers; each takes the issue's member of the same name.
    /// </summary>
    public class IssueReportModel : IReportResponseModel
    {
        [Display(Name = "Issue Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        [Display(Name = "Severity")] public string SeverityLevel { get; set; }
        public string Status { get; set; }
        [Display(Name = "Due Date")] public DateTime DueDate { get; set; }
        [Display(Name = "Date Completed")] public DateTime? DateCompleted { get; set; }
        [Display(Name = "Date First Detected")] public DateTime? DateFirstDetected { get; set; }
        public string Identification { get; set; }
        [Display(Name = "Security Checks")] public string SecurityChecks { get; set; }
        [Display(Name = "Recommended Actions")] public string RecommendedActions { get; set; }
        [Display(Name = "Asset Identifier")] public string AssetIdentifier { get; set; }
        [Display(Name = "POA&M")] public bool IsPoam { get; set; }
        [Display(Name = "Issue Owner")] public PersonReportModel IssueOwner { get; set; }
    }
}
