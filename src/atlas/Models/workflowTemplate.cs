using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class workflowTemplate : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string AtlasModule { get; set; }
        public string Name { get; set; }
        public virtual List<workflowInstance> WorkflowInstances { get; set; } = new List<workflowInstance>();
        public string ServiceLevelAgreement { get; set; }
        public string Status { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual List<workflowTemplateSteps> WorkflowTemplateSteps { get; set; } = new List<workflowTemplateSteps>();
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
