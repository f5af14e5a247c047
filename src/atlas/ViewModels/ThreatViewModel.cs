/*
 * Shows a threat with its descriptive text, dates, type and impact flags, and parent, plus audit
 * fields. Display names sit beside the ids: ThreatOwner, Facility and Org each pair with an id
 * member. Unlike ThreatCreateModel, the bools carry no explicit initializers, which changes
 * nothing because a bool already defaults to false.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ThreatViewModel
    {
        [Key]
        public int Id { get; set; }
        
        /// <summary>
        /// The initializer gives each new instance a fresh GUID string, which a supplied UUID
        /// replaces.
        /// </summary>
        public string? UUID { get; set; } = Guid.NewGuid().ToString();
        
        public string? Title { get; set; }
        
        /// <summary>
        /// The owner's display string and ThreatOwnerId are set separately, so nothing in this type
        /// keeps them in step.
        /// </summary>
        public string? ThreatOwner { get; set; }
        
        public string? ThreatOwnerId { get; set; }
        
        public string? ThreatType { get; set; }
        
        public bool Exploitable { get; set; }
        
        public DateTime? DateIdentified { get; set; } //date threat was first identified or discovered
        
        public DateTime? DateResolved { get; set; } //date threat was mitigated or resolved
        
        public string? Status { get; set; } 
        
        public string? Source { get; set; } //who identified the threat
        
        public string? Description { get; set; }
        
        public string? Targets { get; set; }
        
        public string? VulnerabilityAnalysis { get; set; }
        
        public string? Mitigations { get; set; }
        
        public bool Investigated { get; set; }
        
        public string? InvestigationResults { get; set; }
        
        public string? Notes { get; set; }
        
        public string? TargetType { get; set; } //can map directly to MITRE targeting scheme (hardware, software, network, human resources)
        
        /// <summary>
        /// The four type flags and three impact flags are independent bools, so several can be true
        /// at once.
        /// </summary>
        public bool ThreatTypeUnintentional { get; set; }
        
        public bool ThreatTypePurposeful { get; set; }
        
        public bool ThreatTypeEnvironmental { get; set; }
        
        public bool ThreatTypeInsider { get; set; }
        
        public bool ThreatImpactConfidentiality { get; set; }
        
        public bool ThreatImpactIntegrity { get; set; }
        
        public bool ThreatImpactAvailability { get; set; }
        
        /// <summary>
        /// Facility and Org are strings beside nullable int ids, so a name can be present while its
        /// id is null, or the reverse.
        /// </summary>
        public string? Facility { get; set; }
        
        public int? FacilityId { get; set; }
        
        public string? Org { get; set; }
        
        public  int? OrgId { get; set; }

        public string? ParentModule { get; set; }
        
        public int ParentId { get; set; }
        
        public string? CreatedBy { get; set; }
        
        public string? CreatedById { get; set; }
        
        public DateTime? DateCreated { get; set; }
        
        public string? LastUpdatedBy { get; set; }
        
        public string? LastUpdatedById { get; set; }
        
        public DateTime? DateLastUpdated { get; set; }
        
        public bool IsPublic { get; set; }
    }
}
