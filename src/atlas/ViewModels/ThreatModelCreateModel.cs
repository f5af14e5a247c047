/*
 * Carries the fields for creating a threat model: title, owner name and id, description, source
 * text and link, publish date and an optional parent risk model id, with a fresh GUID in UUID
 * unless one is supplied.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels;

public class ThreatModelCreateModel
{
    public int Id { get; set; }
        
    public bool IsPublic { get; set; } = false;
        
    public string? UUID { get; set; } = Guid.NewGuid().ToString();
        
    public string? Title { get; set; }
        
    public string? Owner { get; set; }
        
    public string? OwnerId { get; set; }
        
    public string? Description { get; set; }
        
    public string? SourceLink { get; set; }
        
    public string? Source { get; set; }
        
    public DateTime? DatePublished { get; set; }

    public int? ParentRiskModelId { get; set; }
}
