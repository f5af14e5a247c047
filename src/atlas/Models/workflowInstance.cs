using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class workflowInstance : EntityBase, IEntity
    {
        public string Name { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string Status { get; set; }
        public DateTime? StartDate { get; set; }
        public string OwnerId { get; set; }
        public int CurrentStep { get; set; }
        public string AtlasModule { get; set; }
        public int? ParentId { get; set; }
        public int TenantsId { get; set; }
        public int? WorkflowTemplateId { get; set; }
        public virtual List<workflowInstanceSteps> workflowInstanceSteps { get; set; } = new List<workflowInstanceSteps>();
        public virtual atlasUser Owner { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal Duration { get; set; }
        public string Comments { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
