using Atlas.Models.Contracts;
using atlas.Models;

namespace Atlas.Models
{
    public partial class QuestionAssignee : IEntity
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int InstanceId { get; set; }
        public int QuestionId { get; set; }
        public string AssigneeId { get; set; }
        public string QuestionnaireInstanceId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser Assignee { get; set; }
    }
}
