using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The threat model fields the report builder offers; each takes the threat model's member of the same name.
    /// </summary>
    public class ThreatModelReportModel : IReportResponseModel
    {
        [Display(Name = "Threat Model Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Source { get; set; }
        [Display(Name = "Source Link")] public string SourceLink { get; set; }
        [Display(Name = "Date Published")] public DateTime? DatePublished { get; set; }
        public PersonReportModel Owner { get; set; }
    }
}
