using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class ControlObjective : IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string OtherId { get; set; }
        public string Description { get; set; }
        public int SecurityControlId { get; set; }
        public virtual security_controls Control { get; set; }
        public bool IsPublic { get; set; }
        public string ObjectiveType { get; set; }
        public int? ParentObjectiveId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public int ControlImplementationId { get; set; }
        public int ObjectiveId { get; set; }
        public string Status { get; set; }
        public DateTime? DependOn { get; set; }
        public string Objective { get; set; }
        public string AssessmentObjective { get; set; }
        public int MaturityLevel { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
    }
}
