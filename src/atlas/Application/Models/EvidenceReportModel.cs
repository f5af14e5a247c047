using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The evidence fields the report builder offers; each takes the evidence's member of the same name.
    /// </summary>
    public class EvidenceReportModel : IReportResponseModel
    {
        [Display(Name = "Evidence Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        [Display(Name = "Security Plan")] public string SecurityPlan { get; set; }
        [Display(Name = "Update Frequency")] public int UpdateFrequency { get; set; }
        [Display(Name = "Collection Date")] public DateTime? CollectionDate { get; set; }
        [Display(Name = "Due Date")] public DateTime? DueDate { get; set; }
        [Display(Name = "Date Last Approved")] public DateTime? DateLastApproved { get; set; }
        [Display(Name = "Evidence Owner")] public PersonReportModel EvidenceOwner { get; set; }
    }
}
