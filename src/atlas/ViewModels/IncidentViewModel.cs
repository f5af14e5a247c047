/*
 * Output shape for an incident. It has the fields of IncidentCreateModel plus display strings
 * beside the point-of-contact, facility and organisation ids. It also carries the creating and
 * updating users with nullable timestamps.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#endregion

namespace atlas.ViewModels
{
    public class IncidentViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public string UUID { get; set; }
        public string Title { get; set; }

        public string Category { get; set; }

        public string IncidentPOC { get; set; }
        public string IncidentPOCId { get; set; }

        /// <summary>
        /// The detection, compromise and resolution dates are all nullable, so any of them can be
        /// left null.
        /// </summary>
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
        /// decimal(18,2) leaves 16 digits before the point and 2 after when Entity Framework maps
        /// this type. A cost like 1500.125 cannot be stored with its third decimal.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal Cost { get; set; }

        public string AttackVector { get; set; }

        public string PostIncident { get; set; }

        public string Severity { get; set; }

        public string ContainmentSteps { get; set; }

        public string EradicationSteps { get; set; }

        public string RecoverySteps { get; set; }
        public string Facility { get; set; }
        public int? FacilityId { get; set; }
        public string Org { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
