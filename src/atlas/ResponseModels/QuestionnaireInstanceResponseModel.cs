namespace Atlas.ResponseModels
{
    public class QuestionnaireInstanceResponseModel
    {
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Rules { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public string JsonData { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public string AssigneeId { get; set; }
        public string ReviewerId { get; set; }
        public bool ActiveStatus { get; set; }
        public string Recurrence { get; set; }
        public string InstanceState { get; set; }
        public string Sections { get; set; }
        public bool LoginRequired { get; set; }
        public string AccessCode { get; set; }
        public int Score { get; set; }
        public string Grade { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string EmailList { get; set; }
        public int Token { get; set; }
        public string UserAccessType { get; set; }
        public int QuestionnairesId { get; set; }
        public int UserAccessGroupId { get; set; }
        public string BindAnswersToInstance { get; set; }
        public string EmailInstructions { get; set; }
        public int? PreviousResponseId { get; set; }
        public bool EnableQuestionAssignment { get; set; }
    }
}
