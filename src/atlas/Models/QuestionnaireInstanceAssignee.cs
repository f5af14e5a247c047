using atlas.Models;

namespace Atlas.Models
{
    public partial class QuestionnaireInstanceAssignee
    {
        public int Id { get; set; }
        public string AssigneeId { get; set; }
        public virtual QuestionnaireInstances Instance { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser Assignee { get; set; }
    }
}
