/*
 * Carries the fields for creating a threat scenario under the threat model given by ThreatModelId.
 * These are its descriptive text, a default probability and impact, and the technique, tactic,
 * STIX and kill chain fields. UUID gets a fresh GUID unless one is supplied.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels;

public class ThreatScenarioCreateModel
{
    public int Id { get; set; }
        
    public bool IsPublic { get; set; } = false;
        
    public string? UUID { get; set; } = Guid.NewGuid().ToString();
        
    public string? Title { get; set; }
        
    public string? ThreatType { get; set; }
        
    public string? ThreatSource { get; set; }
        
    /// <summary>
    /// DefaultProbability and DefaultImpact start as "Low", so a scenario created without them
    /// still carries a rating rather than null.
    /// </summary>
    public string? DefaultProbability { get; set; } = "Low";
        
    public string? DefaultImpact { get; set; } = "Low";
        
    public string? Motivation { get; set; }
        
    public string? Vulnerability { get; set; }
        
    public string? Assumptions { get; set; }
        
    public string? AttackTechniques { get; set; }
        
    public string? PotentialMitigations { get; set; }
        
    public string? PotentialDetections { get; set; }
        
    /// <summary>
    /// A non-nullable int, so a request that omits it yields 0.
    /// </summary>
    public int ThreatModelId { get; set; }
        
    public string? Description { get; set; }
        
    public string? References { get; set; }
        
    public string? Notes { get; set; }
        
    public string? ExampleScenarios { get; set; }
        
    public string? SourceUrl { get; set; }
    /// <summary>
    /// The ATT&amp;CK technique and tactic the scenario comes from, by their identifiers.
    /// </summary>
    public string? TechniqueId { get; set; }
    public string? Tactic { get; set; }
    public string? TacticId { get; set; }
    public string? TacticDescription { get; set; }
    public string? StixId { get; set; }
    /// <summary>
    /// Though its name is plural, it is a single string.
    /// </summary>
    public string? KillChainPhases { get; set; }
}
