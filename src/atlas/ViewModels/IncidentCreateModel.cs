/*
 * Input fields for an incident: title, category, a point-of-contact id and optional detection,
 * compromise and resolution dates. It also holds free-text fields for description, detection,
 * impact, response and steps taken, plus cost, severity, optional facility and organisation ids,
 * and a parent id and module.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class IncidentCreateModel
    {
        public int Id { get; set; }

        public string UUID { get; set; }
        public string Title { get; set; }

        public string Category { get; set; }

        public string IncidentPOCId { get; set; }

        public DateTime? DateDetected { get; set; }

        public string Phase { get; set; }

        public DateTime? CompromiseDate { get; set; }

        public DateTime? DateResolved { get; set; }

        public string Description { get; set; }

        public string DetectionMethod { get; set; }

        public string IOC { get; set; }

        public string Impact { get; set; }

        public string ResponseActions { get; set; }

        public string SourceCause { get; set; }

        /// <summary>
        /// Column(TypeName = "decimal(18,2)") asks an Entity Framework mapping for a column with 18
        /// digits, 2 after the point. A value with more decimal places, such as 12.345, cannot be
        /// stored there at full precision.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal Cost { get; set; }

        public string AttackVector { get; set; }

        public string PostIncident { get; set; }

        public string Severity { get; set; }

        public string ContainmentSteps { get; set; }

        public string EradicationSteps { get; set; }

        public string RecoverySteps { get; set; }

        public int? FacilityId { get; set; }

        public int? OrgId { get; set; }

        public int ParentId { get; set; }

        public string ParentModule { get; set; }

        public bool IsPublic { get; set; }
    }
}
