/*
 * Carries the fields a client sends to create a threat: title, owner id, type, dates, descriptive
 * text, type and impact flags, facility and organisation ids, and the parent it is attached to.
 * Unlike ThreatViewModel, it holds no owner, facility or organisation names and no audit fields.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels;

public class ThreatCreateModel
{
    public int Id { get; set; }
        
    /// <summary>
    /// The initializer runs for each new instance, so every model starts with a fresh random GUID
    /// string; a UUID supplied by model binding or an object initializer replaces it.
    /// </summary>
    public string? UUID { get; set; } = Guid.NewGuid().ToString();
        
    public string? Title { get; set; }
        
    public string? ThreatOwnerId { get; set; }
        
    public string? ThreatType { get; set; }
        
    public bool Exploitable { get; set; } = false;
        
    public DateTime? DateIdentified { get; set; } //date threat was first identified or discovered
        
    public DateTime? DateResolved { get; set; } //date threat was mitigated or resolved
        
    public string? Status { get; set; } 
        
    public string? Source { get; set; } //who identified the threat
        
    public string? Description { get; set; }
        
    public string? Targets { get; set; }
        
    public string? VulnerabilityAnalysis { get; set; }
        
    public string? Mitigations { get; set; }
        
    public bool Investigated { get; set; } = false;
        
    public string? InvestigationResults { get; set; }
        
    public string? Notes { get; set; }
        
    public string? TargetType { get; set; } //can map directly to MITRE targeting scheme (hardware, software, network, human resources)
        
    /// <summary>
    /// The four type flags and three impact flags are separate bools, so any combination of them,
    /// including all or none, can be set.
    /// </summary>
    public bool ThreatTypeUnintentional { get; set; } = false;
        
    public bool ThreatTypePurposeful { get; set; } = false;
        
    public bool ThreatTypeEnvironmental { get; set; } = false;
        
    public bool ThreatTypeInsider { get; set; } = false;
        
    public bool ThreatImpactConfidentiality { get; set; } = false;
        
    public bool ThreatImpactIntegrity { get; set; } = false;
        
    public bool ThreatImpactAvailability { get; set; } = false;
        
    public int? FacilityId { get; set; }
        
    public  int? OrgId { get; set; }

    public string? ParentModule { get; set; }
    
    /// <summary>
    /// Read together with ParentModule; because it is a non-nullable int, it reads 0 when not
    /// given.
    /// </summary>
    public int ParentId { get; set; }
    public bool IsPublic { get; set; } = false;
}
