/*
 * Shows a threat scenario with its descriptive fields, parent threat model id and audit fields,
 * and gets a fresh GUID in UUID unless one is supplied.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ThreatScenarioViewModel
    {
        [Key]
        public int Id { get; set; }
        
        public bool IsPublic { get; set; } = false;
        
        public string? UUID { get; set; } = Guid.NewGuid().ToString();
        
        /// <summary>
        /// Title is the only [Required] member, so DataAnnotations validation rejects a null, empty
        /// or whitespace-only title and accepts any other field left empty.
        /// </summary>
        [Required]
        public string? Title { get; set; }
        
        public string? ThreatType { get; set; }
        
        public string? ThreatSource { get; set; }
        
        /// <summary>
        /// Both ratings start as "Low" rather than null.
        /// </summary>
        public string? DefaultProbability { get; set; } = "Low";
        
        public string? DefaultImpact { get; set; } = "Low";
        
        public string? Motivation { get; set; }
        
        public string? Vulnerability { get; set; }
        
        public string? Assumptions { get; set; }
        
        public string? AttackTechniques { get; set; }
        
        public string? PotentialMitigations { get; set; }
        
        public string? PotentialDetections { get; set; }
        
        public string? Description { get; set; }
        
        public string? References { get; set; }
        
        public string? Notes { get; set; }
        
        public string? ExampleScenarios { get; set; }
        
        public string? SourceUrl { get; set; }

        /// <summary>
        /// A non-nullable int, so it reads 0 when not set.
        /// </summary>
        public int ThreatModelId { get; set; }
        
        public string? CreatedBy { get; set; }
        
        public string? CreatedById { get; set; }
        
        public DateTime? DateCreated { get; set; }
        
        public string? LastUpdatedBy { get; set; }
        
        public string? LastUpdatedById { get; set; }
        
        public DateTime? DateLastUpdated { get; set; }

    }
}
