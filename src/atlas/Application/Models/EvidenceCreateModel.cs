/*
 * Input for creating an evidence record: title, description, owner and approver ids, and update
 * scheduling (frequency, last update, optional due date).
 */
namespace Atlas.Application.Models
{
  public class EvidenceCreateModel
  {
    public int Id { get; set; }
    public bool IsPublic { get; set; }
    public string? UUID { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string EvidenceOwnerId { get; set; }
    public int UpdateFrequency { get; set; }
    public DateTime LastEvidenceUpdate { get; set; }
    public DateTime? DueDate { get; set; }
    public string EvidenceApproverId { get; set; }
  }
}
