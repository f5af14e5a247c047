/*
 * Records a link between one risk and one issue, together with audit fields. RiskId and IssueId
 * are both nullable, so either side may be absent, and Key marks Id as the identifier.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class RiskIssueMappingViewModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public int? RiskId { get; set; }


        public int? IssueId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }


    }
}
