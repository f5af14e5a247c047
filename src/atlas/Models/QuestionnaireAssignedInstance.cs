using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class QuestionnaireAssignedInstance : IEntity
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public int QuestionnaireInstanceId { get; set; }
        public bool Completed { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
