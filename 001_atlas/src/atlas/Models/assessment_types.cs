using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    /// <summary>
    /// The assessment types a tenant uses: assessments name their type by its Reference
    /// (assessments.AssessmentTypeRef); MainDashboard counts per active type.
    /// </summary>
    public partial class assessment_types : IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Reference { get; set; }
        public bool Active { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
