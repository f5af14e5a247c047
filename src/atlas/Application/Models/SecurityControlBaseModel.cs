/*
 * Abstract base holding the security-control fields shared by the creation, update and time-travel
 * models: identifiers, text sections, family, mappings, weight and catalogue. Every string is
 * nullable. IsPublic, Weight and CatalogueId are value types that default to false and 0.
 */
namespace Atlas.Application.Models
{
  public abstract class SecurityControlBaseModel
  {
    public bool IsPublic { get; set; }
    public string? UUID { get; set; }
    public string? ControlId { get; set; }
    public string? SortId { get; set; }
    public string? ControlType { get; set; }
    public string? Title { get; set; }
    public string? Description { get; set; }
    public string? References { get; set; }
    public string? RelatedControls { get; set; }
    public string? SubControls { get; set; }
    public string? Enhancements { get; set; }
    public string? Family { get; set; }
    public string? Mappings { get; set; }
    public string? AssessmentPlan { get; set; }
    public decimal Weight { get; set; }
    public int CatalogueId { get; set; }
    public string? PracticeLevel { get; set; }
    public string? OtherId { get; set; }
    public string? Criticality { get; set; }
  }
}
