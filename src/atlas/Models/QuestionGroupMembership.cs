using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class QuestionGroupMembership : IEntity
    {
        public int Id { get; set; }
        public int AccessGroupId { get; set; }
        public string UserId { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
