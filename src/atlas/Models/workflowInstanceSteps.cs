using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class workflowInstanceSteps : EntityBase, IEntity
    {
        public virtual groups Groups { get; set; }
        public virtual workflowInstance WorkflowInstance { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string ActionType { get; set; }
        public string ExecutionType { get; set; }
        public int WorkflowInstanceId { get; set; }
        public string Comments { get; set; }
        public string Status { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? GroupsId { get; set; }
        public string StepType { get; set; }
        public string AssignedToId { get; set; }
        public int? FunctionalRoleId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser AssignedTo { get; set; }
        public virtual FunctionalRole FunctionalRole { get; set; }
        public bool IsPublic { get; set; }
    }
}
