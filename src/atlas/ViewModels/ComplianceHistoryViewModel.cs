/*
 * Shows one compliance history entry. It has the same three implementation counts as the create
 * model, but a double ComplianceScore in place of a total, plus audit fields.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ComplianceHistoryViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? UUID { get; set; }
        public int securityPlanID { get; set; }
        public int FullyImplemented { get; set; }
        public int PartiallyImplemented { get; set; }
        public int NotImplemented { get; set; }
        /// <summary>
        /// Nothing here derives the score from the counts; it holds whatever value is assigned.
        /// </summary>
        public double ComplianceScore { get; set; }
        //metadata
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
