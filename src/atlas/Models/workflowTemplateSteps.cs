using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class workflowTemplateSteps : IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string ActionType { get; set; }
        public string ExecutionType { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public int TenantsId { get; set; }
        public int? WorkflowTemplateId { get; set; }
        public int? GroupsId { get; set; }
        public string StepType { get; set; }
        public string AssignedToId { get; set; }
        public int? FunctionalRoleId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual groups Groups { get; set; }
        public virtual workflowTemplate WorkflowTemplate { get; set; }
        public bool IsPublic { get; set; }
    }
}
