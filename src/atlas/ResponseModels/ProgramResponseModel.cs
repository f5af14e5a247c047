/*
 * Holds one program's full detail: identity, descriptive text, manager, status, mission, vision,
 * values, owning organisation, risk tolerance, laws and regulations, and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class ProgramResponseModel
    {
        [Key]
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string Identifier { get; set; } = null!;
        public string Title { get; set; } = null!;
        public string Description { get; set; } = null!;
        /// <summary>
        /// ProgramManager is non-nullable with null!, while ProgramManagerId is nullable, so a name
        /// can come back without an id.
        /// </summary>
        public string ProgramManager { get; set; } = null!;
        public string? ProgramManagerId { get; set; }
        public string Status { get; set; } = null!;
        public string Mission { get; set; } = null!; 
        public string Vision { get; set; } = null!; 
        public string Values { get; set; } = null!; 
        public string OrgOwner { get; set; } = null!; 
        /// <summary>
        /// OrgOwnerId is int?, so an unset organisation reads as null rather than 0.
        /// </summary>
        public int? OrgOwnerId { get; set; } 
        public string RiskTolerance { get; set; } = null!; 
        public string LawsAndRegs { get; set; } = null!;
        public string? CreatedBy { get; set; } 
        public string? CreatedById { get; set; } 
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; } 
        public string? LastUpdatedById { get; set; } 
        public DateTime? DateLastUpdated { get; set; }
    }
}
