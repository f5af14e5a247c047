using Atlas.Models.Contracts;

namespace Atlas.Models
{
    public partial class QuestionnaireAnswers : IEntity
    {
        public int Id { get; set; }
        public int QuestionId { get; set; }
        public int QuestionnaireInstanceId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
