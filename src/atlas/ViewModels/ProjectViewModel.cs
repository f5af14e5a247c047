/*
 * Display shape of a project: its phase and dates, percent complete, budget and actual costs, and
 * the project manager. It also holds seven boolean flags such as LegislativeMandate and
 * CostSavings, the facility and organization with strings beside their ids, the parent record
 * reference, audit fields and visibility.
 */
using atlas.Models;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class ProjectViewModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? Title { get; set; }
        public string? Phase { get; set; }
        public string? OtherID { get; set; }
        public string? Description { get; set; }
        public string? Benefits { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? ActualFinish { get; set; }
        /// <summary>
        /// A plain int; this class sets no 0 to 100 bound.
        /// </summary>
        public int PercentComplete { get; set; }
        /// <summary>
        /// When Entity Framework maps this type, the column is decimal(18,2): 18 digits in total, 2
        /// of them after the point, which leaves at most 16 before it.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal Budget { get; set; }
        /// <summary>
        /// Same precision as Budget, so the two amounts line up digit for digit.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal ActualCosts { get; set; }
        public string? ProjectManager { get; set; }
        public string? ProjectManagerId { get; set; }
        public bool LegislativeMandate { get; set; }
        public bool AuditFinding { get; set; }
        public bool StrategicPlan { get; set; }
        public bool CostSavings { get; set; }
        public bool NewRequirement { get; set; }
        public bool RiskReduction { get; set; }
        public bool Revenue { get; set; }
        public string? Facility { get; set; }
        public int? FacilityId { get; set; }
        public string? Org { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// Determines if the record is public or not.
        /// true - allow all users of the tenant to see this record.
        /// false - only allow the user and admins to see the data.
        /// </summary>
        public bool IsPublic { get; set; }

    }


}
