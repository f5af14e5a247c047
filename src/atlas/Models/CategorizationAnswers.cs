using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CategorizationAnswers : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int InstanceId { get; set; }
        public int? QuestionId { get; set; }
        public bool Applicable { get; set; }
        public virtual CategorizationQuestions Question { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
