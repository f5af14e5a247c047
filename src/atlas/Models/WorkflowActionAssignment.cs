using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class WorkflowActionAssignment : IEntity
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public int? RecordId { get; set; }
        public string RecordModule { get; set; }
        public string Days { get; set; }
        public string RecordTitle { get; set; }
        public int? WorkflowTemplateId { get; set; }
        public int? workflowInstanceId { get; set; }
        public int? ExtensionId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
