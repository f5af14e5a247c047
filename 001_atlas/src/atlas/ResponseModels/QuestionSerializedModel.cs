using atlas.Helpers;
namespace Atlas.ResponseModels
{
    public class QuestionSerializedModel
    {
        public string AskQuestion { get; set; }
        public int ControlNumber { get; set; }
        public string Controls { get; set; }
        public string CreatedById { get; set; }
        public string DateCreated { get; set; }
        public string DateLastUpdated { get; set; }
        public string Feedback { get; set; }
        public int Id { get; set; }
        public string InstanceState { get; set; }
        public bool IsPublic { get; set; }
        public string Label { get; set; }
        public string LastUpdatedById { get; set; }
        public int MaxScore { get; set; }
        public string Name { get; set; }
        public int? ParentQuestionnaireId { get; set; }
        public string Prompt { get; set; }
        public int? QUID { get; set; }
        public QuestionnaireQuestionTypes QuestionType { get; set; }
        public bool Required { get; set; }
        public string Response { get; set; }
        public int ResponseScore { get; set; }
        public string ResponseState { get; set; }
        public string Section { get; set; }
        public string SectionIndex { get; set; }
        public string StaticAnswerOptions { get; set; }
        public int? TenantsId { get; set; }
        public string UUID { get; set; }
        public string UploadEnabled { get; set; }
    }
}
