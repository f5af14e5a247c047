/*
 * Input for creating a program: identity, description, manager, mission statements, owning
 * organization, risk tolerance, laws and regulations, audit fields, and an optional parent
 * mapping.
 */
namespace Atlas.Application.Models
{
  public class ProgramCreateModel
  {
    public int Id { get; set; }
    public bool IsPublic { get; set; }
    public string? UUID { get; set; }
    public string? Identifier { get; set; }
    public string Title { get; set; }
    public string? Description { get; set; }
    public string ProgramManagerId { get; set; }
    public string? Status { get; set; }
    public string? Mission { get; set; }
    public string? Vision { get; set; }
    public string? Values { get; set; }
    /// <summary>
    /// OrgOwnerId is nullable, so a program can be created without an owning organization.
    /// </summary>
    public int? OrgOwnerId { get; set; }
    public string RiskTolerance { get; set; }
    public string? LawsAndRegs { get; set; }
    public string CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    /// <summary>
    /// With ParentModule, the record a new program is mapped under (a capability); null for none.
    /// </summary>
    public int? ParentId { get; set; }
    /// <summary>
    /// ParentModule is read together with ParentId, so set both or neither.
    /// </summary>
    public string? ParentModule { get; set; }
  }
}
