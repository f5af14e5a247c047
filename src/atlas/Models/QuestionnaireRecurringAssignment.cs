using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class QuestionnaireRecurringAssignment : IEntity
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int QuestionnaireId { get; set; }
        public DateTime StartDate { get; set; }
        public string Email { get; set; }
        public string Recurrence { get; set; }
        public virtual Questionnaires Questionnaire { get; set; }
        public DateTime LastSent { get; set; }
        public bool IsPublic { get; set; }
    }
}
