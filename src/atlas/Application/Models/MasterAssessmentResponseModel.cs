/*
 * Master-assessment output: the base fields plus the key Id, the lead assessor's display value,
 * and creator and last-updater names, ids and timestamps.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
  public class MasterAssessmentResponseModel : MasterAssessmentBaseModel
  {
    [Key] public int Id { get; set; }
    public string LeadAssessor { get; set; }
    public string? CreatedBy { get; set; }
    public string? CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public string? LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
  }
}
