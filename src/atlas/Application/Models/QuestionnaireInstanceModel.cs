using atlas.Helpers;
namespace Atlas.Application.Models
{
    public class QuestionnaireInstanceModel
    {
        public string AssigneeId { get; set; }
        public List<string> Assignees { get; set; }
        public QuestionnaireInstanceAssignmentType AssignmentType { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DueDate { get; set; }
        public string EmailAddress { get; set; }
        public string EmailInstructions { get; set; }
        public string EmailList { get; set; }
        public string Grade { get; set; }
        public string InstanceIds { get; set; }
        public bool IsPublic { get; set; }
        public string JsonData { get; set; }
        public string LastUpdatedById { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public int PreviousResponseId { get; set; }
        public List<int> QuestionnaireIds { get; set; }
        public string Recurrence { get; set; }
        public string ReviewerId { get; set; }
        public int Score { get; set; }
        public string Sections { get; set; }
        public bool SendEmail { get; set; }
        public int TenantsId { get; set; }
        public string Title { get; set; }
    }
}
